/*
 * Tracks hit points. When damage first takes them to zero or below, it turns on a child
 * ParticleEmitter if one exists, loads the scene numbered level and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class levelSec : MonoBehaviour {
	public int level;
	public float hitPoints;
	public float detonationDelay;
	public Transform explosion;
	public Rigidbody deadReplacement;
	public levelSec() {
		level = 1;
		hitPoints = 100f;
		detonationDelay = 0f;
	}
	
	public virtual void ApplyDamage ( float damage ) {
		// Once hitPoints is at or below zero, further damage returns here, so the load runs only
		// once.
		if ( !( hitPoints > 0f ) ) {
			return;
		}
		hitPoints -= damage;
		if ( !( hitPoints > 0f ) ) {
			ParticleEmitter particleEmitter = (ParticleEmitter)GetComponentInChildren( typeof(ParticleEmitter) );
			if ( particleEmitter ) {
				particleEmitter.emit = true;
			}
			Application.LoadLevel( level );
			Destroy( gameObject );
		}
	}
	
	public virtual void Main () {
	}
}
