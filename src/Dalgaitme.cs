/*
 * Faces target, pushes itself along its local −z with force 1400, and gives its hinge a spring
 * with anchor raised 5 units. It then waits Bekleme seconds and destroys itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Dalgaitme : MonoBehaviour
{

	public float speed;
	public Transform target;

	public int x;
	public int y;
	public int Bekleme;

	
	public Dalgaitme()
	{
		speed = 60f;
		x = 0;
		y = 0;
		Bekleme = 50;
	}
	
	public IEnumerator Start()
	{
		
		transform.LookAt(target);
		rigidbody.AddRelativeForce(0, 0, -1400);
		
		hingeJoint.anchor = new Vector3(0, 5, 0);

		hingeJoint.useSpring = true;
		
		
		JointSpring yay=hingeJoint.spring;
		yay.spring = 10;
		hingeJoint.spring=yay;
		
		// Objects with x strictly between 0 and 2 wait 100000 seconds instead of 50.
		if(transform.position.x<2)
			if(transform.position.x>0)
				Bekleme=100000;
		
		yield return new WaitForSeconds(this.Bekleme);
		
		Destroy(gameObject);
		
	}


}
