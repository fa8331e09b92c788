/*
 * Takes damage through Asit messages, and the hit that brings hit points to zero starts a child
 * particle emitter, destroys the object and lowers GenelGravity.YolcuSayac.
 */
using System;
using UnityEngine;

[Serializable]
public class AsitHasarGor : MonoBehaviour {
	
	public float hitPoints = 100f;
	
	public void Asit (float damage){
		// Destroy only takes effect after the frame, so later hits in the same frame stop here and
		// the counter falls once per object.
		if (  hitPoints <= 0.0){
			return;
		}
		hitPoints = hitPoints- damage;
		if (  hitPoints <= 0.0 ){
			var emitter = (ParticleEmitter) GetComponentInChildren( typeof( ParticleEmitter ) ) ;
			
			if ( emitter !=null )  
			
				emitter.emit = true;
				
			Destroy (gameObject);
			GenelGravity.YolcuSayac = GenelGravity.YolcuSayac - 1;
			
		}		
	}
	
	public void Main (){
	}
}
