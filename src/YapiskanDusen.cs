/*
 * On collisions after the first one, may freeze the body in place by making it kinematic, and
 * counts each such stick in GenelGravity.yapisik.
 */
using UnityEngine;

public class YapiskanDusen : MonoBehaviour {

	public float Yapismaihtimali = 0.1f;
	public bool Carpma = false;
	
	public void OnCollisionEnter (Collision collision) {
		if(Carpma == true)
		{
			if(transform.position.y < 10)
			{
				if(Random.value < Yapismaihtimali)
				{
					// The collision must be fairly head-on in speed. At its own speed 10, the
					// relative speed has to fall between 8 and 13.
					if(collision.relativeVelocity.magnitude < transform.rigidbody.velocity.magnitude * 1.3f)
					{
						if(collision.relativeVelocity.magnitude > transform.rigidbody.velocity.magnitude * 0.8f)
						{
							transform.rigidbody.isKinematic = true;
							GenelGravity.yapisik ++;
						}
					}
				}
			}
					
		}
		// Set after the checks, so the very first collision can never cause a stick.
		Carpma = true;
		
	}
}
