/*
 * On a collision below height 10, with probability Yapismaihtimali×Carpma and an impact speed
 * between 0.8 and 1.3 times its own speed, the object replaces itself with Engel and decrements
 * GenelGravity.YolcuSayac.
 */
using System;
using UnityEngine;

[Serializable]
public class BuyukYapiskanDusen : MonoBehaviour
{

	public float Yapismaihtimali;
	private int Carpma;
	

	public GameObject Engel;


	public BuyukYapiskanDusen()
	{
		Yapismaihtimali = 0.1f;
		Carpma = 1;
	}
	
	public void OnCollisionEnter(Collision collision)
	{
			if((transform.position.y<10) && (UnityEngine.Random.value<Yapismaihtimali*Carpma))			
			if(collision.relativeVelocity.magnitude<rigidbody.velocity.magnitude*1.3f)
			if(collision.relativeVelocity.magnitude>rigidbody.velocity.magnitude*0.8f)
			{
				GenelGravity.YolcuSayac--;
			
				Instantiate(Engel, transform.position, transform.rotation);
				Destroy(gameObject);
			}

		// Counting every collision raises the chance by 0.1 each time, reaching 1 at the tenth.
		Carpma+= 1;
	}
}
