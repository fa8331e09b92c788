using UnityEngine;
using System.Collections;
using Boo.Lang;

[System.Serializable]
public class PatladaCatla : MonoBehaviour
{
	public float explosionTime = 1.000000f;
	public float explosionRadius = 5.000000f;
	public float explosionPower = 2000.000000f;
	public float explosionDamage = 100.000000f;

	public IEnumerator Start ()
	{
		Vector3 explosionPos;
		Collider[] colliders;
		Collider hit;
		Vector3 closestPoint;
		float distance;
		float hitPoints;
		explosionPos = ((Vector3)(transform.position));
		colliders = ((Collider[])(Physics.OverlapSphere(explosionPos, explosionRadius)));
		for (int i = 0; i < colliders.Length; ++i)
		{
			hit = colliders[i];
			if (!hit)
				continue;
			if (hit.rigidbody)
			{
				hit.rigidbody.AddExplosionForce(explosionPower, explosionPos, explosionRadius, 3.000000f);
				closestPoint = ((Vector3)(hit.rigidbody.ClosestPointOnBounds(explosionPos)));
				distance = ((float)(Vector3.Distance(closestPoint, explosionPos)));
				hitPoints = ((float)(1.000000f - Mathf.Clamp01(distance / explosionRadius)));
				hitPoints *= explosionDamage;
				hit.rigidbody.SendMessageUpwards("ApplyDamage", hitPoints, SendMessageOptions.DontRequireReceiver);
			}
		}
		if (particleEmitter)
		{
			particleEmitter.emit = true;
			yield return ((WaitForSeconds)(new WaitForSeconds(0.500000f)));
			particleEmitter.emit = false;
		}
		Destroy(gameObject, explosionTime);
	}

	public void Main ()
	{
	}
}
