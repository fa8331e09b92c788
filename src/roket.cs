/*
 * Moves forward along its local z axis, speeding up every frame. On a collision it spawns
 * explosionPrefab at the contact point, then destroys itself after olmedenBekle seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class roket : MonoBehaviour {
	public float speed;
	public int x;
	public int y;
	public float m;
	public int zubizaretta;
	public int olmedenBekle;
	public Transform explosionPrefab;
	public roket() {
		speed = 60f;
		x = 0;
		y = 0;
		m = 90f;
		zubizaretta = 0;
		olmedenBekle = 0;
	}
	
	public virtual void Update () {
		// m rises by one per frame, not per second, so speed depends on frame rate; the first
		// frame moves at 60 + 91 = 151 units per second.
		m++;
		zubizaretta = (int)m;
		float hiz = Time.deltaTime * ( speed + zubizaretta );
		transform.Translate( 0, 0, hiz );
	}
	
	public virtual IEnumerator OnCollisionEnter ( Collision collision ) {
		ContactPoint contactPoint = collision.contacts[0];
		// Turns the explosion's up axis onto the surface normal at the first contact.
		Quaternion rotation = Quaternion.FromToRotation( Vector3.up, contactPoint.normal );
		Vector3 point = contactPoint.point;
		Instantiate( explosionPrefab, point, rotation );
		yield return new WaitForSeconds( olmedenBekle );
		Destroy( gameObject );
	}
	
	public virtual void OnGUI () {
	}
	
	public virtual void Main () {
	}
}
