/*
 * Removes this object in the first frame it has no parent, including when it starts without one.
 */
using UnityEngine;

public class br : MonoBehaviour {

	public void Update () {
	
		if(transform.parent == null)
		{
			Destroy (gameObject);
		}
	
	}
}
