/*
 * Spawns a copy of fze two units ahead of this object along its local z axis while Fire1 is held,
 * at most once per doldurmaSuresi seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Arabafzeat : MonoBehaviour {
	
	public GameObject fze ;
	public Vector3 eskiYer;
	public Vector3 polor;
	
	public int doldurmaSuresi = 1;
	public float zaman1 = 0;
	
	public void Update (){
		
		if (Input.GetButton("Fire1") &&  Time.time - zaman1 > doldurmaSuresi) {
			
			zaman1 = Time.time;					
			polor = transform.TransformPoint (new Vector3(0,0,2));
			Instantiate (fze, polor, transform.rotation);
		}
		
	}
		
	public void Main (){
	}
}
