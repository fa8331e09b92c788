using UnityEngine;
using System;

[Serializable]
public class DusmanHareket : MonoBehaviour
{
	public GameObject fze; // The projectile to shoot
	
	public Vector3 eskiYer;
	public Vector3 polor;
	
	public int saldrsammi = 0;
	public object rast;
	
	public float FireTime = 0.1f;
	public float attackRange = 30.0f;
	public float shootAngleDistance = 10.0f;
	public Transform target;
	
	public GameObject GtoT;
	public void Start()
	{
		rast = UnityEngine.Random.value * 3;
	}
	
	public object aramazamani;
	public void Update () 
	{
		//A Quaternion is the complex number for rotations
		//To compute the rotation we want we use a build in function
		//to create a rotation from the forward axis ( 0, 0, 1 )
		//to the axis we want to look at
				
		if (target == null || (Time.time - System.Convert.ToSingle(aramazamani) < 5))
		{
			aramazamani = Time.time;
			GtoT = FindClosestEnemy();
			if (GtoT == null) return;
			target = GtoT.transform;
		}
		
		Vector3 targetPoint = target.position;
		Quaternion targetRotation = Quaternion.LookRotation(targetPoint - transform.position, Vector3.up);
		
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 20.0f);
		
		

		var forward = transform.TransformDirection(Vector3.forward);
		var dir2 = target.position - transform.position;
		
		if (Vector3.Angle(forward, dir2) < shootAngleDistance && Time.time - FireTime > 2) 
		{
			//shoot the projectile at us position + X and current rotation
			FireTime = Time.time;
			var a = UnityEngine.Random.value * 4;
			var b = UnityEngine.Random.value * 4;
			polor = new Vector3(a,b,3);
			Instantiate(fze, transform.TransformPoint(polor), transform.rotation);
		}
	}

	public bool CanSeeTarget ()
	{
		if (Vector3.Distance(transform.position, target.position) > attackRange)
			return false;
		
		RaycastHit hit;
		if (Physics.Linecast(transform.position, target.position, out hit))
			return (hit.transform == target);
		
		return false;
	}
	
	public GameObject FindClosestEnemy()
	{
		// Find all game objects with tag yolcu
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("yolcu"); 
		GameObject closest = null; 
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		// Iterate through them and find the closest one
		foreach (GameObject go in enemies) 
		{ 
	        Vector3 diff = go.transform.position - position;
	        float curDistance = diff.sqrMagnitude;
	        if (curDistance < distance)
	        { 
	            closest = go; 
	            distance = curDistance; 
	        } 
        } 
        return closest; 
	}
	public void Main()
	{}
}
