/*
 * Each physics step, pushes the two wheel positions apart in proportion to their difference in
 * suspension travel.
 */
using System;
using UnityEngine;

[Serializable]
public class RollBar : MonoBehaviour
{
	public WheelCollider WheelL = null;
	public WheelCollider WheelR = null;
	public float AntiRoll = 5000;
	public void FixedUpdate()
	{
		var hit = new WheelHit();
		float travelL = 1.0f;
		float travelR = 1.0f;
		var groundedL = WheelL.GetGroundHit(out hit);
		// Travel runs from 0 fully compressed to 1 fully extended; an airborne wheel keeps 1.
		if (groundedL)         travelL = (((WheelL.transform.InverseTransformPoint(hit.point).y * -1 - WheelL.radius)) / WheelL.suspensionDistance);
		var groundedR = WheelR.GetGroundHit(out hit);
		if (groundedR)         travelR = (((WheelR.transform.InverseTransformPoint(hit.point).y * -1 - WheelR.radius)) / WheelR.suspensionDistance);
		// Example: travelL 0.2, travelR 0.6 and AntiRoll 5000 give -2000, so the left is pushed up
		// and the right down by 2000; only grounded wheels get force.
		float antiRollForce = ((((travelL - travelR)) * AntiRoll));
		if (groundedL) { this.rigidbody.AddForceAtPosition(WheelL.transform.up * (((antiRollForce * -1))), WheelL.transform.position); }
		if (groundedR) { this.rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position); }
	}
}
