/*
 * Shifts the material color by random per-channel amounts: Main stores three values in -500..500,
 * and Start subtracts each, scaled by frame time, from red, green and blue.
 */
using System;
using UnityEngine;

[Serializable]
public class RenkDegis : MonoBehaviour
{
	public object rast1 = null;
	public object rast2 = null;
	public object rast3 = null;
	public void Start()
	{
		// Start reads the values Main stores, so Main must run first; each channel is written back
		// before the next is read.
		float kirmizi = this.renderer.material.color.r - (float)rast1 * Time.deltaTime;
		Color ckirmizi = this.renderer.material.color;
		ckirmizi.r = kirmizi;
		this.renderer.material.color = ckirmizi;
		float yesil = this.renderer.material.color.g - (float)rast2 * Time.deltaTime;
		Color cyesil = this.renderer.material.color;
		cyesil.g = yesil;
		this.renderer.material.color = cyesil;
		float mavi = this.renderer.material.color.b - (float)rast3 * Time.deltaTime;
		Color cmavi = this.renderer.material.color;
		cmavi.b = mavi;
		this.renderer.material.color = cmavi;
	}
	public void Main()
	{
		rast1 = (UnityEngine.Random.value - 0.5f) * 1000;
		rast2 = (UnityEngine.Random.value - 0.5f) * 1000;
		rast3 = (UnityEngine.Random.value - 0.5f) * 1000;
	}
}
