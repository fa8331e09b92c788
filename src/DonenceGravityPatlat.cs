/*
 * Holds the rigidbody kinematic above height 15. From the frame after Start, and then every 5
 * seconds, it spawns explosionPrefab and sends "Donence" with 1000 to each rigidbody within 20
 * units.
 */
using System;
using UnityEngine;

[Serializable]
public class DonenceGravityPatlat : MonoBehaviour
{

	public object zaman;
	public Transform explosionPrefab;
	
	public DonenceGravityPatlat()
	{
	}
	
	public void Start()
	{
		zaman = Time.time;
	}
	
	public void Update()
	{
		
		if(transform.position.y>15)
			rigidbody.isKinematic=true;
		else
			rigidbody.isKinematic=false;
		

		if(Time.time>(float)zaman)
		{
			
			Collider[] colliders = Physics.OverlapSphere(transform.position, 20);

			
			foreach (Collider hit in colliders)
			{
				
				if (!hit)
					continue;
				
				if (hit.rigidbody)
				{					
					int donenceneeded = 1000;
					
					
					// The message goes to the hit object and its parents; DontRequireReceiver
					// avoids an error when none handles it.
					hit.rigidbody.SendMessageUpwards("Donence",donenceneeded, SendMessageOptions.DontRequireReceiver);
				}
			}
			
			
			Instantiate(explosionPrefab, transform.position, transform.rotation);
			zaman = Time.time+5;
		}
		
		
	}
}
