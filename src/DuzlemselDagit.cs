/*
 * Spawns 900 copies of prefab on a flat 30 by 30 grid, 10 units apart in local x and z (a = 2, c =
 * 3 lands at local (20, 0, 30)), then destroys the spawner.
 */
using UnityEngine;
using System;

[Serializable]
public class DuzlemselDagit : MonoBehaviour
{
	public Transform prefab;
	public object Place;
	public object addPlace;
	
	public void Start () 
	{
		for (var a = 0; a < 30; a++)
		for (var b = 0; b < 1; b++)
		for (var c = 0; c < 30; c++)
		{
			addPlace = new Vector3(a*10, b*10, c*10);
			Place = transform.TransformPoint((Vector3)addPlace);
			Instantiate(prefab, (Vector3)Place, Quaternion.identity);
		}
		Destroy (gameObject);
	}
	
	public void Main()
	{}
}
