/*
 * Keeps this object halfway between Misket1 and Misket2, facing Misket1, with its z scale equal to
 * their distance, so it stretches like a link between them. It removes itself only once both ends
 * are gone.
 */
using UnityEngine;
using System;

[Serializable]
public class DusenKipirdakAraParca : MonoBehaviour
{
	
	public Transform Misket1;
	public Transform Misket2;
	
	// Update is called once per frame
	public void Update () 
	{
		transform.LookAt(Misket1);
		if (Misket1 != null && Misket2 != null)
		{
			float deger = (Misket1.position.x + Misket2.position.x)/2;
			Vector3 tasarim = transform.position;
			tasarim.x = deger;
			transform.position = tasarim;
			
			deger = (Misket1.position.y + Misket2.position.y)/2;
			tasarim = transform.position;
			tasarim.y = deger;
			transform.position = tasarim;
			
			deger = (Misket1.position.z + Misket2.position.z)/2;
			tasarim = transform.position;
			tasarim.z = deger;
			transform.position = tasarim;
			
			// For example, ends at (0,0,0) and (4,0,0) give position (2,0,0) and z scale 4.
			deger = Vector3.Distance(Misket1.position, Misket2.position);
			tasarim = transform.localScale;
			tasarim.z = deger;
			transform.localScale = tasarim;
		}
		else if (Misket1 == null && Misket2 == null)
			Destroy(gameObject);
	}
	
	public void Main()
	{}
}
