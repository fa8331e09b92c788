/*
 * Explodes once on start: it pushes and damages rigidbodies within explosionRadius, runs any
 * particle emitter for half a second, then destroys its object explosionTime seconds after that.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;

[System.Serializable]
public class PatladaCatla : MonoBehaviour
{
	public float explosionTime = 1f;
	public float explosionRadius = 5f;
	public float explosionPower = 2000f;
	public float explosionDamage = 100f;

	public IEnumerator Start ()
	{
		Vector3 explosionPos;
		Collider[] colliders;
		Collider hit;
		Vector3 closestPoint;
		float distance;
		float hitPoints;
		explosionPos = transform.position;
		colliders = Physics.OverlapSphere(explosionPos, explosionRadius);
		for (int i = 0; i < colliders.Length; ++i)
		{
			hit = colliders[i];
			if (!hit)
				continue;
			if (hit.rigidbody)
			{
				hit.rigidbody.AddExplosionForce(explosionPower, explosionPos, explosionRadius, 3f);
				closestPoint = hit.rigidbody.ClosestPointOnBounds(explosionPos);
				distance = Vector3.Distance(closestPoint, explosionPos);
				// Damage falls off linearly to zero at the radius; a nearest point 2.5 units away
				// in a radius of 5 gives 0.5 times explosionDamage, which is 50.
				hitPoints = 1f - Mathf.Clamp01(distance / explosionRadius);
				hitPoints *= explosionDamage;
				hit.rigidbody.SendMessageUpwards("ApplyDamage", hitPoints, SendMessageOptions.DontRequireReceiver);
			}
		}
		if (particleEmitter)
		{
			particleEmitter.emit = true;
			yield return new WaitForSeconds(0.5f);
			particleEmitter.emit = false;
		}
		// This is reached after the emitter wait, so with an emitter the object lasts 0.5 seconds
		// plus explosionTime.
		Destroy(gameObject, explosionTime);
	}

	public void Main ()
	{
	}
}
