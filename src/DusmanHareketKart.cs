using UnityEngine;
using System;

[Serializable]
public class DusmanHareketKart : MonoBehaviour
{
	public GameObject fze; // The projectile to shoot
	public GameObject Kure;
	
	public Vector3 eskiYer;
	public Vector3 polor;
	
	public int saldrsammi = 0;
	public object rast;
	public object rast2;
	
	public float FireTime = 0.1f;
	public float attackRange = 30.0f;
	public float shootAngleDistance = 10.0f;
	public Vector3 targetPoint;
	public void Start()
	{
		rast = UnityEngine.Random.value * 3;
	}
	public int aramazamani = 0;
	public void Update () 
	{
		//A Quaternion is the complex number for rotations
		//To compute the rotation we want we use a build in function
		//to create a rotation from the forward axis ( 0, 0, 1 )
		//to the axis we want to look at
				
		if (Time.time - aramazamani > 5)
		{
			aramazamani = (int)Time.time;
			targetPoint = KritikKart();
			rast2 = UnityEngine.Random.value;
			targetPoint = new Vector3(targetPoint.x, targetPoint.y*(float)rast2, targetPoint.z);
			Instantiate(Kure, targetPoint, transform.rotation);
		}
		Quaternion targetRotation = Quaternion.LookRotation(targetPoint - transform.position, Vector3.up);
		
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 20.0f);
		
		

		var forward = transform.TransformDirection(Vector3.forward);
		var dir2 = targetPoint - transform.position;
		
		if (Vector3.Angle(forward, dir2) < shootAngleDistance && Time.time - FireTime > 2) 
		{
			//shoot the projectile at us position + X and current rotation
			FireTime = Time.time;
			var a = UnityEngine.Random.value * 10;
			var b = UnityEngine.Random.value * 10;
			polor = new Vector3(a,b,10);
			Instantiate(fze, transform.TransformPoint(polor), transform.rotation);
		}
	}

	public Vector3 KritikKart ()
	{
		float _distance = Mathf.Infinity;
	     int _value = 0;
	
	    for(int i = 0; i <= GenelKart.KacKart; i++)
	    {
	        if(GenelKart.Sonuc[i] < _distance)
	            if(GenelKart.yerX[i] != 0 && GenelKart.yerZ[i] != 0 )
	            {
	                _distance = GenelKart.Sonuc[i];
	                _value=i;
	            }
	    }
	    return(new Vector3(GenelKart.yerX[_value],GenelKart.yerY[_value],GenelKart.yerZ[_value]));

	}
	public void Main()
	{}
}
