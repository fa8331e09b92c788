/*
 * While GenelGravity.elektrik is set, pushes Dusen-tagged rigidbodies within 50 units and below y
 * = 20 away in the x-y plane, with inverse-square strength.
 */
using UnityEngine;
using System;

[Serializable]
public class ElektrikYukluit : MonoBehaviour
{
	public void Start () {
		
	}
	public Collider[] collidersInRange;
	public object RelMagnitude;
	public void FixedUpdate ()
	{
		if (GenelGravity.elektrik)
		{
			collidersInRange = Physics.OverlapSphere (transform.position, 50);
			// Colliders at indices 0 and 1 of the overlap result are not repelled.
			for(var i=2;i<collidersInRange.Length;i++)
			repel(collidersInRange[i]);
		}
	}
	
	public void repel(Collider col)
	{
		if(col.attachedRigidbody && col.CompareTag("Dusen")){
			Transform t = col.attachedRigidbody.transform;
			if (t.position.y < 20)
			{
				// The 0.001 offsets keep the direction non-zero when positions coincide. At
				// distance 10 the force is 1000 / 100 = 10.
				Vector3 direction=new Vector3((t.position.x-transform.position.x)+0.001f,(t.position.y-transform.position.y)+0.001f,0.0000001f);
				RelMagnitude = direction.magnitude;
				Vector3 normalize = Vector3.Normalize(direction);
				col.attachedRigidbody.AddForce(1000*normalize / ((float)RelMagnitude*(float)RelMagnitude));
			}
		}
	}
	public void Main()
	{}
}
