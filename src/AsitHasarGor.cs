using System;
using UnityEngine;

[Serializable]
public class AsitHasarGor : MonoBehaviour {
	
	public float hitPoints = 100f;
	
	public void Asit (float damage){
		if (  hitPoints <= 0.0){
			return;
		}
		hitPoints = hitPoints- damage;
		if (  hitPoints <= 0.0 ){
			var a = (ParticleEmitter) GetComponentInChildren( typeof( ParticleEmitter ) ) ;
			
			if ( a !=null )  
			
				a.emit = true;
				
			Destroy (gameObject);
			GenelGravity.YolcuSayac = GenelGravity.YolcuSayac - 1;
			
		}		
	}
	
	public void Main (){
	}
}
