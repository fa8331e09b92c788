/*
 * Turns a speedometer needle and tints it from the speed of araba. The x rotation is speed times
 * 3.6 degrees and the red channel is speed over 10, so speed 5 gives 18 degrees and red 0.5.
 */
using UnityEngine;

public class ibre : MonoBehaviour {

	public object hiz;
	
	public Rigidbody araba;
	public object donme;
	// Update is called once per frame
	public void Update () {
		hiz = araba.velocity.magnitude;
		
		donme = (float)hiz * 3.6f;
		
		transform.localEulerAngles = new Vector3((float)donme, 90, 0);
		
		float x = (float)hiz / 10;
		
		Color renk = renderer.material.color;
		renk.r = x;
		renderer.material.color = renk;
	}
}
