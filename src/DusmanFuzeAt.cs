using UnityEngine;
using System;

[Serializable]
public class DusmanFuzeAt : MonoBehaviour
{
	public GameObject fze; // The projectile to shoot
	
	public Vector3 eskiYer;
	public Vector3 polor;
	
	public int saldrsammi = 0;
	public object rast;
	
	public float FireTime = 0.1f;
	public void Start()
	{
		rast = UnityEngine.Random.value * 3;
	}
	
	
	public void Update () 
	{

		if (Time.time % (2+(float)rast) < FireTime)
		{			
			//shoot the projectile at us position + X and current rotation
			polor = transform.TransformPoint(new Vector3(0,0,3));
			Instantiate(fze, polor, transform.rotation);
		}
		
	
	}
	
	public void Saldr () 
	{
		saldrsammi = 1;
	}
	
	public void Main()
	{}
}
