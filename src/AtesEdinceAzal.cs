/*
 * Runs two throttled fire buttons: Fire2 drops a duvar copy behind this object, and Fire1 counts
 * shots and swaps the weapon model under the object named silahAdam. Each swap instantiates the
 * next silah prefab, parents it there and destroys the previous instance kept in the si fields,
 * which Update and zeroToOne share.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AtesEdinceAzal : MonoBehaviour {
	
	
	public  GameObject silah0;
	public  GameObject silah1;
	public  GameObject silah2;
	public  GameObject silah3;
	public  GameObject silah4;
	public  GameObject duvar ;
	public Vector3 eskiYer;
	public Vector3 polor;
	
	public int silahsesi = 0;
	public int silahCesidi = 4;
	
	public int doldurmaSuresi = 1;
	public int doldurmaSuresiDuvar = 5;
	
	public float zaman1 = 0;
	public float zaman2 = 0;
	
	public  System.Object si0;
	public  System.Object si1;
	public  System.Object si2;
	public  System.Object si3;
	public  System.Object si4;
	
	public  void  Update (){
		// The local offset (0,7,-10) puts the wall 10 units behind and 7 up, and its own timer
		// zaman2 keeps it separate from Fire1.
		if (Input.GetButton("Fire2") &&  Time.time - zaman2 > doldurmaSuresiDuvar) {
			polor = transform.TransformPoint (new Vector3(0,7,-10));
			zaman2 = Time.time;					
			Instantiate (duvar, polor, transform.rotation);
		}

		
		if (Input.GetButton("Fire1") &&  Time.time - zaman1 > doldurmaSuresi) {
			
			zaman1 = Time.time;					
			// With silahCesidi 4, the remainder cycles 1, 2, 3, 0: shots one to three show silah2,
			// silah3 and silah4, and the fourth runs zeroToOne.
			silahsesi += 1;			
			polor = transform.TransformPoint (new Vector3(2,2,0.5f));
			
			//Bu Pozisyonu boþ býrakýp if ler içine yazdýk çünkü bir türlü boþ býrakanca yazýlmýyordu.
			//Neden bilmiyorum.
			if( silahsesi%silahCesidi == 0 )	StartCoroutine( zeroToOne() );		    
			if( silahsesi%silahCesidi == 1 ){
				si2 = Instantiate (silah2, polor, transform.rotation);
				var silahAdam = GameObject.Find("silahAdam").transform;
				((GameObject)si2).transform.parent = silahAdam;
				// Removes the model shown by the previous step, so the new instance takes its
				// place.
				Destroy ((UnityEngine.Object)si1);
			}
			
			if( silahsesi%silahCesidi == 2 ){
				si3 = Instantiate (silah3, polor, transform.rotation);
				var silahAdam = GameObject.Find("silahAdam").transform;
				((GameObject)si3).transform.parent = silahAdam;
				Destroy ((UnityEngine.Object)si2);
			}
			
			if( silahsesi%silahCesidi == 3 ){
				si4 = Instantiate (silah4, polor, transform.rotation);
				var silahAdam = GameObject.Find("silahAdam").transform;
				((GameObject)si4).transform.parent = silahAdam;
				Destroy ((UnityEngine.Object)si3);
			}						
					
		}
		
	}
	
	/// <summary>
	/// On the fourth shot of each cycle, silah0 replaces si4 at once, then half a second later
	/// silah1 replaces si0, leaving si1 for the next shot to destroy.
	/// </summary>
	public IEnumerator zeroToOne (){
		si0 = Instantiate (silah0, polor, transform.rotation);
		var silahAdam = GameObject.Find("silahAdam").transform;
		((GameObject)si0).transform.parent = silahAdam;
		Destroy ((UnityEngine.Object)si4);
		
		yield return new WaitForSeconds (0.5f);
		
		
		si1 = Instantiate (silah1, polor, transform.rotation);
		silahAdam = GameObject.Find("silahAdam").transform;
		((GameObject)si1).transform.parent = silahAdam;
		Destroy ((UnityEngine.Object)si0);					
	}
	
	public void Main (){
	}
}
