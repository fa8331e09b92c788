/*
 * Spins the object about its local z axis at hiz degrees per second, independent of frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class Donence : MonoBehaviour
{

	public int hiz;
	
	public Donence()
	{
		hiz = 360;
	}
	
	public void Update()
	{
		transform.Rotate(0, 0, hiz * Time.deltaTime);
	}

}
