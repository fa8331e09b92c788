/*
 * Draws a chain of circular arcs of spheres in 3D, one arc every 0.1 seconds. Start runs as a
 * coroutine that calls Ark for each arc, then moves Center and rescales radi so the next circle
 * passes through the last recorded sphere. Ark and Start share state only through public fields:
 * Ark leaves SonKure, SonVektor and alfa, and Start reads them afterwards.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BorudaKurelerYedek : MonoBehaviour
{
	public Vector3 Place ;
	public int radi  =  20 ;
	public Transform prefab ;
	public Transform prefab2 ;
	public float t ;
	public float hassasiyet  =  0.1f ;
	public Vector3 NormalOfplane ;
	public Vector3 NewNormal ;
	public Vector3 Center ;
	public Vector3 SonKure ;
	public Vector3 SonVektor ;
	public Vector3 SonYon ;
	public Quaternion Quat ;
	public float GenDonusAcisi ;
	public float GenMesafe ;
	public Transform kure ;
	public float alfa  =  0f;
	public float beta ;
	public Vector3 YeniCenterVektor ;
	public int i ;
	public int BetaAyar  ;
	public object gecici ;
	public Vector3 U ;
	public Vector3 V ;

	public IEnumerator Start () {
		Center  =  new Vector3 (100,100,100);
		NormalOfplane  =  new Vector3 (1,1,1).normalized;
		for (i = 0 ; i < 10 ; i++) {
			beta = Random.value*0.5f;
			Ark(NormalOfplane);
			yield return new WaitForSeconds(0.1f);
			GenDonusAcisi = 0;
			GenMesafe = 0.5f + Random.value * 1.2f;
			// SonYon is perpendicular to both the plane normal and the radius toward the recorded
			// sphere; rotating about it by GenDonusAcisi, which is 0 here, leaves the normal
			// unchanged.
			SonYon  =  Vector3.Cross (NormalOfplane , SonVektor);
			Quat  =  Quaternion.AngleAxis (GenDonusAcisi , SonYon );
			NewNormal  =  Quat * NormalOfplane;
			NormalOfplane  =  NewNormal;
			YeniCenterVektor  =  Vector3.Cross (SonYon , NormalOfplane); 
			// The offset is perpendicular to the normal and scaled by the old radi before radi is
			// updated. With radi 20 and GenMesafe 1.23, the centre moves 24.6 from SonKure and
			// radi rounds to 25, so SonKure lies within 0.4 of the new circle.
			YeniCenterVektor  =  ( YeniCenterVektor.normalized * GenMesafe) * radi;
			Center   =  SonKure - YeniCenterVektor ; 
			radi  = System.Convert.ToInt32( radi * GenMesafe ) ;
		}
		yield return null;
	}
	
	public void Update () {
	
	}
	
	public void Ark (Vector3 N) {

		var a  = 0f;
	
		if (!(Mathf.Abs(N.x) < Mathf.Abs(N.y)) )
		{
			// Branching on the larger of |x| and |y| keeps the square root away from zero. For
			// N=(1,1,1)/√3 this branch gives U=(-1,0,1)/√2, and V works out to N×U.
			a= 1 / Mathf.Sqrt(N.x * N.x +  N.z * N.z );
			U.x = -1 * N.z * a;
			U.y = 0;
			U.z = N.x * a;
			
			V.x = N.y * U.z;
			V.y = N.z * U.x - N.x* U.z;
			V.z = -1 * N.y*U.x;	
			}
		else
		{
			a=1/Mathf.Sqrt(N.y * N.y + N.z * N.z);
			U.x = 0;
			U.y = N.z * a;
			U.z = -1 * N.y * a;
		
			V.x = N.y * U.z - N.z * U.y;
			V.y = -1 * N.x * U.z;
			V.z = N.x * U.y;
		
		}
	
		if( i%2 == 0)
		{	
		
		
		// BetaAyar adds a full turn when the start fraction alfa already exceeds beta, so the loop
		// still runs. With alfa 0.7 and beta 0.3, t goes from about 4.40 to 8.17, about 38 spheres
		// at step 0.1.
		if(alfa > beta)
			BetaAyar = 1;
		else
			BetaAyar = 0;
			
		
		t = (2 * Mathf.PI * alfa)  ;	
		
		while(t < 2*Mathf.PI*(beta + BetaAyar) ) 
		{
		
			Place = Center + radi * ( Mathf.Cos ( t ) * U + Mathf.Sin (t) * V)  ;
		
			kure = (Transform)Instantiate(prefab , Place , transform.rotation);
			// Redness rises with the arc index and with the angle along the arc.
			var kirmizi = (i/1.7f) + ( 0.3f * t);
			Color renk = kure.renderer.material.color;
			renk.r = kirmizi;
			kure.renderer.material.color = renk;
				t = t + hassasiyet;
				
				
		}
		

		Debug.Log(" a " + alfa + " b " + beta);
		// The next arc's start fraction is set half a turn past this arc's end fraction.
		alfa = (0.5f + beta)  ;
		SonKure = Place ;
		SonVektor = Center - SonKure;
		}
		
		else
		{
		
		if(beta > alfa)
			BetaAyar = 1;
		else
			BetaAyar = 0;
		
			t = 2*Mathf.PI*beta;
		
			while (t < 2 *Mathf.PI * (alfa + BetaAyar) )
			{
				Place = Center + radi * ( Mathf.Cos ( t ) * U + Mathf.Sin (t) * V)  ;
			
				kure = (Transform)Instantiate(prefab , Place , transform.rotation);
			
				var kirmizi2 = (i/1.7f) + ( 0.3f * t);
				Color renk2 = kure.renderer.material.color;
				renk2.r = kirmizi2;
				kure.renderer.material.color = renk2;
				
				// This holds only on the first pass, where t was just set from the same
				// expression, so SonKure here is the arc's first sphere rather than its last.
				if( t == 2*Mathf.PI*beta)
				SonKure = Place;
				
				t = t + hassasiyet;
			}
			
			SonVektor = Center - SonKure;
			Debug.Log(" a "+ alfa + " b " + beta) ;
			alfa = 0.5f + beta ;
			}
		
		
	
	    // prefab2 marks the centre of each circle.
	    Instantiate(prefab2 , Center  , transform.rotation);
	}
}
