using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AsitYapan : MonoBehaviour {
	
	//Patlamadan Önceki Saniye
	public float explosionTime = 1f;
	public float explosionRadius = 5f;
	public float explosionPower = 2000f;
	public float explosionDamage = 100f;
	
	public IEnumerator Start (){
		
		Vector3 explosionPosition = transform.position;
		
		Collider[] colliders = Physics.OverlapSphere (explosionPosition, explosionRadius);
		
		//Bu fonksiyonla radius kadar bütün objeleri colliders dizisine alýyoruz
		//Tabii ki essiz var sýralý bir þekilde.
		
		foreach (Collider hit in colliders) {
		
			//Eðer Hit Null ýsa diðerine atlasýn
			if (!hit)
				continue;
			
				//Eðer Hit'in rigid body'si varsa yukarýdaki gibi etki
				//compenent'in gerisi iyni burada da if ler bizi yönlendiriyor
				
			if (hit.rigidbody){
				hit.rigidbody.AddExplosionForce(explosionPower, explosionPosition, explosionRadius, 3f);
				
				//Bu fonksiyon rigid body ýn dýþýnda mesafe yakýnlýktan alýyor
				Vector3 closestPoint = hit.rigidbody.ClosestPointOnBounds(explosionPosition);
				float distance = Vector3.Distance(closestPoint, explosionPosition);
				
				// Hasar patlama noktasýna uzak gittikce azalsýn anlamýnda burada belirleniyor.
				float hitPoints = 1.0f - Mathf.Clamp01(distance / explosionRadius);
				

				hitPoints *= explosionDamage;
				
				//'Hot Spot' da yani rb nin kendisinde Asit yi çalýþtýryoruz.
				//Hit.Gameobject.data.AI ( hitpoints ) ' tarzý bir düzen olacaktý eðer
				//daha önceden C# 'da kod yazsaydým.
				
				hit.rigidbody.SendMessageUpwards("Asit", hitPoints, SendMessageOptions.DontRequireReceiver);
			
			//Rb yoksa yukarýdakiler hiçbir zaman olmayacak
			//Kodu birazdaha uzatsaydýk gerisinin fonksiyonu yazýlacaktý.
			}
		}
		
		//Yukardaki yaygaya üstüne eðer partikül varsayla patlýyor
		if (particleEmitter) {	

			particleEmitter.emit = true;
			//yarým saniye + patlamaya yetecek kadar bekliyor.
			
			yield return new WaitForSeconds (0.5f);
			
			//yarým saniye bekledikten sonar da emit i durdurup burada patlama yapýyor
			particleEmitter.emit = false;
		}
		//Burada geleceði yok deðilmiþ.
		
		//tam bu sýrada da destroy ile tamamíyla yok edebiliyor.
		Destroy (gameObject, explosionTime);
	}

	
	public void Main (){
	}
}
