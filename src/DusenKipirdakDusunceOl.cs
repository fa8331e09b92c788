/*
 * Removes its own object once it has no child transforms left.
 */
using UnityEngine;
using System;

[Serializable]
public class DusenKipirdakDusunceOl : MonoBehaviour
{
	public void Update () 
	{
		if (transform.childCount == 0)
			Destroy (gameObject);
	}
	public void Main()
	{}
}
