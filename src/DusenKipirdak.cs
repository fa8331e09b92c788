/*
 * Gives each falling object a 5% chance to become a bomb that shrugs off collisions and explodes
 * after 100 seconds. Others get a color shift and break after enough collision damage. Dropping
 * below y = -180 removes either kind, and only a non-bomb lowers GenelGravity.Health.
 */
using UnityEngine;
using System;

[Serializable]
public class DusenKipirdak : MonoBehaviour
{
	public Transform explosionPrefab;
	public object rast1;
	public object rast2;
	public object rast3;
	public object Turum;
	public object bombaihtimal;
	public bool bombami = false;
	public object zaman;
	public int carpmaSayisi = 0;
	public int can = 2000;
	
	public void Start () 
	{
		bombaihtimal = UnityEngine.Random.value;
		// rast1..rast3 must already hold boxed floats before the else branch unboxes them; Main
		// sets them in [-500, 500). For example, rast1 = 250 with deltaTime 0.02 lowers red by 5.
		if ((float)bombaihtimal < 0.05f)
		{
			//bombs
			can = 20000000;
			zaman = Time.time;
			bombami = true;
		}
		else
		{
			bombami = false;
			
			float kirmizi = renderer.material.color.r - ((float)rast1 * Time.deltaTime);
			Color tasarim = renderer.material.color;
			tasarim.r = kirmizi;
			renderer.material.color = tasarim;
			
			float yesil = renderer.material.color.g - ((float)rast2 * Time.deltaTime);
			tasarim = renderer.material.color;
			tasarim.g = yesil;
			renderer.material.color = tasarim;
			
			float mavi = renderer.material.color.b - ((float)rast3 * Time.deltaTime);
			tasarim = renderer.material.color;
			tasarim.b = mavi;
			renderer.material.color = tasarim;
		}
		
			
	}

	public void Update () 
	{		
		if (transform.position.y < -180 && !bombami)
		{
			transform.DetachChildren();
			Destroy (gameObject);
			GenelGravity.Health --;
		}
		else if (transform.position.y < -180 && bombami)
		{
			Destroy (gameObject);
		}
		if (bombami && Time.time - (float)zaman > 100)
		{
			Instantiate(explosionPrefab, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}

	
	public void OnCollisionEnter (Collision collision) 
	{
		// Each hit adds relative speed / 10 + 50, truncated to int. At speed 100 a hit adds 60, so
		// can = 2000 is passed on the 34th such hit (2040).
		carpmaSayisi = (int)(carpmaSayisi + ((collision.relativeVelocity.magnitude / 10) + 50));
		if (carpmaSayisi > can)
			Destroy (gameObject);
	}
	
	public void Main()
	{
		rast1 = (UnityEngine.Random.value - 0.5f) * 1000;
		rast2 = (UnityEngine.Random.value - 0.5f) * 1000;
		rast3 = (UnityEngine.Random.value - 0.5f) * 1000;
	}
}
