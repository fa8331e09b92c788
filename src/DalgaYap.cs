/*
 * Spawns 100 prefab copies in a row starting at (300,0,300), 3 units apart in x, then destroys its
 * own object.
 */
using System;
using UnityEngine;

[Serializable]
public class DalgaYap : MonoBehaviour
{

	public Transform prefab;

	public object Place;

	public object addPlace;
	
	public DalgaYap()
	{
		
	}
	
	public void Start()
	{ 
		
		for(int i=0; i<100; i+=1)
		{
			
			// This inner loop runs once, so j stays 0 and there is no y offset.
			for(int j=0; j<1; j+=1)
			{
			
				// Each copy is rotated 15 degrees more about z than the one before.
				transform.Rotate(Vector3.forward, 15);
				
				addPlace = new Vector3(300, 0, 300) + new Vector3(i*(3), j*(4), 0);
				
				Place = addPlace;
				
				Instantiate(prefab,(Vector3)Place, transform.rotation);
				
			}
			
		}
		
		Destroy(gameObject);
		
	}


}
