/*
 * Switches the fzetakip target in ten-second halves: at t=25, 25%20 = 5, which is under 10, so
 * switchToTarget is used. Start keeps the original target.
 */
using UnityEngine;

[System.Serializable]
public class takipdegistirme : MonoBehaviour {
	public Transform switchToTarget;
	public Transform ilkTarget;
     public void Start () {
     ilkTarget = GetComponent<fzetakip>().target;
     }
     
    public void Update () {
		if(Time.time%20<10)
		GetComponent<fzetakip>().target = switchToTarget;
		else 
		GetComponent<fzetakip>().target = ilkTarget;
		
		}
		
    
}
