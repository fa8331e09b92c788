/*
 * Draws a chain of circles in 3D, ParcaSayisi of them, one every 0.1 seconds. For each circle, Ark
 * places a marker at angle 0, a faint ring of prefab2 spheres, and then an arc. The arc's start
 * comes from the angle between U and the previous centre offset. Ark stores in FarkKure whichever
 * end of the arc lies farther from the previous arc's chosen end, and Start places the next centre
 * relative to FarkKure. OncekiSonKure carries that choice from one call to the next.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BorudaKurelerYedek2 : MonoBehaviour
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
	public Vector3 SonMesafe ;
	public Vector3 ilkKure ;
	public Vector3 ilkMesafe ;
	public Vector3 FarkKure ;
	public Vector3 OncekiSonKure ;
	public Vector3 SonVektor ;
	public Vector3 SonYon ;
	public Quaternion Quat ;
	public float GenDonusAcisi ;
	public float GenMesafe ;
	public Transform kure ;
	private float alfa  =  0f;
	public float beta ;
	public Vector3 YeniCenterVektor ;
	public int i ;
	public int BetaAyar ;
	public object gecici ;
	public float VectorHassasiyet = 0.2f;
	public int ParcaSayisi =  10;
	private float ilkAngle = 0f;
	public Vector3 U ;
	public Vector3 V ;

	public IEnumerator Start () {
		Center  =  new Vector3 (100,100,100);
		NormalOfplane  =  new Vector3 (1,1,1).normalized;
		for (i = 0 ; i < ParcaSayisi ; i++) {
			beta = Random.value*0.5f;
			Ark(NormalOfplane);
			yield return new WaitForSeconds(0.1f);
			// Multiplying by zero keeps the turn angle at 0, so Quat is the identity and the plane
			// normal carries over unchanged.
			GenDonusAcisi = Random.value * 0;
			GenMesafe = 0.5f + Random.value * 1.1f;
			SonYon  =  Vector3.Cross (NormalOfplane , SonVektor);
			Quat  =  Quaternion.AngleAxis (GenDonusAcisi , SonYon );
			NewNormal  =  Quat * NormalOfplane;
			NormalOfplane  =  NewNormal;
			YeniCenterVektor  =  Vector3.Cross (SonYon , NormalOfplane); 
			YeniCenterVektor  =  ( YeniCenterVektor.normalized * GenMesafe) * radi;
			// The next centre is offset from FarkKure, the arc end chosen in Ark. radi is rescaled
			// afterwards, so that end lies on the new circle up to integer rounding.
			Center   =  FarkKure - YeniCenterVektor ;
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
	
	// With t = 0 this is Center + radi·U, the circle's start point, marked with a red channel of
	// 100.
	Place = Center + radi * ( Mathf.Cos (0) * U + Mathf.Sin (0) * V)  ;
	kure = (Transform)Instantiate(prefab , Place , transform.rotation);
	Color renkIlk = kure.renderer.material.color;
	renkIlk.r = 100;
	kure.renderer.material.color = renkIlk;
	
	t = (2 * Mathf.PI * 0)  ;	
		
		while(t < 2*Mathf.PI*(1) ) 
		{
		
				
		Place = Center + radi * ( Mathf.Cos ( t ) * U + Mathf.Sin (t) * V)  ;
		// The whole circle is drawn in prefab2 spheres at alpha 0.1, so the arc shows against it.
		kure = (Transform)Instantiate(prefab2 , Place , transform.rotation);
		
		
		Color renkSaydam = kure.renderer.material.color;
		renkSaydam.a = 0.1f;
		kure.renderer.material.color = renkSaydam;
		t = t + hassasiyet;	
		}
	
		if(i == 0)
		alfa = 0;
		else 
		{
		// YeniCenterVektor still holds the previous step's centre offset. Vector3.Angle returns
		// unsigned degrees from 0 to 180, so alfa lies between -0.5 and 0; at 90 degrees alfa is
		// -0.25 and t starts at -π/2.
		ilkAngle = Vector3.Angle(YeniCenterVektor, U);
		alfa = ( ilkAngle * -1 ) /360  ;
		}
	
		if( i%2 == 0)
		{	
		
		
		// With alfa at most 0 and beta in [0, 0.5], this test always gives 0. For example, alfa
		// -0.25 and beta 0.3 sweep t from about -1.57 to 1.88.
		if(alfa > beta)
			BetaAyar = 1;
		else
			BetaAyar = 0;
			
		
		t = (2 * Mathf.PI * alfa)  ;	
		
		while(t < 2*Mathf.PI*(beta + BetaAyar) ) 
		{
		
			Place = Center + radi * ( Mathf.Cos ( t ) * U + Mathf.Sin (t) * V)  ;
		
			kure = (Transform)Instantiate(prefab , Place , transform.rotation);
			var kirmizi = (i/1.5f) + ( 0.3f * t);
			Color renk = kure.renderer.material.color;
			renk.r = kirmizi;
			kure.renderer.material.color = renk;
				
				// This matches only on the first pass, where t was set from the same expression,
				// so ilkKure is the arc's first sphere. If the loop does not run, ilkKure keeps
				// its earlier value.
				if(t == 2*Mathf.PI*alfa)
				ilkKure = Place;
				
				t = t + hassasiyet;
				
		}
		
		Debug.Log(" OncekiSonKure " + OncekiSonKure + " FarkKure " + FarkKure);
		alfa = (0.5f + beta)  ;
		SonKure = Place ;
		
		SonMesafe = SonKure - OncekiSonKure;
		ilkMesafe = ilkKure - OncekiSonKure;
		
		// Squared lengths rank the two ends the same way true lengths would, without a square
		// root; the farther end becomes the anchor for the next centre.
		if(ilkMesafe.sqrMagnitude > SonMesafe.sqrMagnitude)
			FarkKure = ilkKure;
		else
			FarkKure = SonKure;
		
		SonVektor = Center - FarkKure;
		}
		
		else
		{
		
		// Here BetaAyar is 1 unless alfa and beta are both 0, so t runs from 2π·beta to
		// 2π·(alfa+1). For example, beta 0.3 and alfa -0.25 give about 1.88 to 4.71.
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
				
				// This is true only on the first pass, so ilkKure is where this arc begins.
				if( t == 2*Mathf.PI*beta)
				ilkKure = Place;

				t = t + hassasiyet;
				
			}
			Debug.Log(" OncekiSonKure " + OncekiSonKure + " FarkKure " + FarkKure);
			
			SonKure = Place ;
			
			SonMesafe = SonKure - OncekiSonKure;
			ilkMesafe = ilkKure - OncekiSonKure;
			
			if(ilkMesafe.sqrMagnitude > SonMesafe.sqrMagnitude)
				FarkKure = ilkKure;
			else
				FarkKure = SonKure;
			
			SonVektor = Center - FarkKure;
			
			alfa = 0.5f + beta ;
			}
			
			// Saved so the next call measures both ends of its arc against this choice.
			OncekiSonKure = FarkKure;	
	}
}
