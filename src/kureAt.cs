/*
 * Spawns fze at this object's pose on each frame where Time.time mod 2 is under 0.1, so a burst
 * comes about every two seconds.
 */
using UnityEngine;

[System.Serializable]
public class kureAt : MonoBehaviour {
	public GameObject fze;
	public kureAt() {
	}
	
	public virtual void Update () {
		if ( Time.time % 2 < 0.1f ) {
			Instantiate( fze, transform.position, transform.rotation );
		}
	}
	
	public virtual void Main () {
	}
}
