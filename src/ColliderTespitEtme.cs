/*
 * Turns off collision detection on this rigidbody every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ColliderTespitEtme : MonoBehaviour
{
	public ColliderTespitEtme()
	{
	
	}
	
	public void Update()
	{
		rigidbody.detectCollisions = false;
		
	}
}
