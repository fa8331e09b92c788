/*
 * On each collision, spawns AsitGravity at the first contact point, turned so its up axis follows
 * that contact's surface normal.
 */
using System;
using UnityEngine;

[Serializable]
public class AsitliKazan : MonoBehaviour {
	
	public Transform AsitGravity; 

	
	public void  OnCollisionEnter ( Collision collision ){
		ContactPoint contact = collision.contacts[0];
		
		//Patlamanýn nereden kaynaklandýðý
		Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
		
		Vector3 position = contact.point;
		Instantiate (AsitGravity, position, rotation);
		
		
	}
	
	public void Main (){
	}
}
