/*
 * Shrinks all three scale axes by 0.1 per second while local x scale exceeds 1.
 */
using UnityEngine;
using System;

[Serializable]
public class DusenSisen : MonoBehaviour
{
	public void Update () 
	{
		if (transform.localScale.x > 1)
			transform.localScale = transform.localScale - Time.deltaTime * new Vector3(0.1f, 0.1f, 0.1f);
	}
	
	public void Main()
	{}
}
