/*
 * Reloads scene 1 as soon as the object's x or z leaves the range 0 to 1500, checked every frame.
 */
using UnityEngine;

[System.Serializable]
public class bw : MonoBehaviour {
	public int level;
	public bw() {
		level = 1;
	}
	
	public virtual void Update () {
		if ( transform.position.x > 1500 || transform.position.z > 1500 || transform.position.z < 0 || transform.position.x < 0 ) {
			Application.LoadLevel( 1 );
		}
		level++;
	}
	
	public virtual void Main () {
	}
}
