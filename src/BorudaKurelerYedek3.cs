/*
 * Draws a chain of circles made of spheres in 3D space, one circle per step of the Start
 * coroutine, with a 0.1 second pause between steps. Each call to Ark builds two unit vectors U and
 * V spanning the plane through Center with normal NormalOfplane, lays a faint full ring of prefab2
 * copies, then lays a coloured arc of prefab copies. Ark leaves FarkKure and SonVektor behind, and
 * Start uses them to tilt the normal and move Center. So each new circle continues from an end of
 * the last arc, and Ark must run before the rest of each loop step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class BorudaKurelerYedek3 : MonoBehaviour
{
	public int radi;	
	
	public float hassasiyet;
	public float VectorHassasiyet;
	
	public int ParcaSayisi;

	public object Place;

	public Transform prefab;
	public Transform prefab2;

	public Vector3 NormalOfplane;
	public Vector3 Center;

	public object t;

	public Vector3 NewNormal;

	public Vector3 SonKure;
	public Vector3 SonMesafe;

	public Vector3 ilkKure;
	public Vector3 ilkMesafe;

	public Vector3 FarkKure;

	public Vector3 OncekiSonKure;

	public Vector3 SonVektor;
	public Vector3 SonYon;

	public Quaternion Quat;

	public object GenDonusAcisi;
	public object GenMesafe;
	
	public object kure;

	private float alfa=0;

	public object beta;

	public Vector3 YeniCenterVektor;
	public object i;

	public object BetaAyar;

	public object gecici;

	private float ilkAngle=0;

	public Vector3 U;
	public Vector3 V;

	public BorudaKurelerYedek3()
	{
		radi=20;
		hassasiyet=0.1f;
		VectorHassasiyet=0.2f;
		ParcaSayisi=10;
	}
	
	public IEnumerator Start()
	{
		Center= new Vector3(100, 100, 100);		
		
		NormalOfplane = new Vector3(1 ,1 ,1).normalized;

		// The loop counter i is a boxed int shared with Ark, which reads it to pick the arc branch
		// and colour.
		for(i=0; (int)i<ParcaSayisi; i=(int)i+1)
		{
			beta = UnityEngine.Random.value*0.5f;
			Ark(NormalOfplane);
			
			yield return new WaitForSeconds(0.1f);
		
			GenDonusAcisi = UnityEngine.Random.value*20-10;
			GenMesafe = 0.5f+UnityEngine.Random.value*1.1f;
				
			// SonYon is perpendicular to both the old normal and the direction from FarkKure to
			// Center. Rotating about it keeps SonYon inside the new plane, and YeniCenterVektor is
			// then also in that plane.
			SonYon = Vector3.Cross( NormalOfplane, SonVektor );
			
			Quat =  Quaternion.AngleAxis(Convert.ToSingle(GenDonusAcisi) ,SonYon);
			
			NewNormal = Quat*NormalOfplane;

			NormalOfplane = NewNormal;
			
			YeniCenterVektor = Vector3.Cross(SonYon, NormalOfplane);

			YeniCenterVektor = YeniCenterVektor.normalized * Convert.ToSingle(GenMesafe)* radi;

			// With radi 20 and GenMesafe 1.2 the offset is 24 and radi becomes 24, so the new
			// circle passes back through FarkKure.
			Center = FarkKure - YeniCenterVektor;
			
			radi = Convert.ToInt32(radi*Convert.ToSingle(GenMesafe));
		}
	}
	
	public void Update()
	{
	}

	public void Ark(Vector3 N)
	{
		float gecici;
		
		// Choosing the branch by the larger of |x| and |y| keeps the squared denominator at least
		// 1/2 for a unit N. V is the cross product N×U, so U, V and N are mutually perpendicular.
		if(!(Mathf.Abs(N.x)<Mathf.Abs(N.y)))
		{
			gecici=1/Mathf.Sqrt((N.x)*(N.x)+(N.z)*(N.z));
			
			U.x = (-(N.z))*(gecici);
			U.y = 0;
			U.z = (N.x)*(gecici);
			
			V.x = N.y * U.z;
			V.y = N.z * U.x-N.x*U.z;
			V.z = -(N.y)*U.x;
		}
		else
		{
			gecici = 1/Mathf.Sqrt((N.y)*(N.y)+(N.z)*(N.z));
			
			
			U.x = 0;
			U.y = N.z * gecici;
			U.z = -(N.y)*(gecici);
			V.x = (N.y)* U.z - (N.z)*U.y;
			V.y = -(N.x)*(U.z);
			V.z = (N.x)*(U.y);
		}

		// The sphere at angle 0 is enlarged by 5 on each axis to mark where the ring starts.
		Place = Center + radi*(Mathf.Cos(0)*U + Mathf.Sin(0)*V);
		
		kure = Instantiate(prefab2,(Vector3)Place, transform.rotation);
		
		Vector3 olcek = ((Transform)kure).localScale;

		olcek.x = olcek.x+5;
		
		olcek.y = olcek.y+5;
		
		olcek.z = olcek.z+5;

		((Transform)kure).localScale = olcek;
		
		// With hassasiyet 0.1 this lays about 63 spheres around the full turn, each at 10% alpha.
		for(t=3.1415925f*2*(0); (float)t<3.1415925f*2*(1); t=(float)t+hassasiyet)
		{
			Place = Center + radi*(Mathf.Cos((float)t)*U + Mathf.Sin((float)t)*V);

			kure = Instantiate(prefab2,(Vector3)Place, transform.rotation);
			
			Color renk = ((Transform)kure).renderer.material.color;
			renk.a=0.1f;
			((Transform)kure).renderer.material.color = renk;
		
		}

		// ilkAngle is in degrees and lies between 0 and 180, so ilkAngle/360 below becomes a start
		// fraction of 0 to 0.5 of a turn.
		if((int)i==0)
			alfa=0;
		else
			ilkAngle=Vector3.Angle(YeniCenterVektor, U);

		//Yeni gen cizimi-------------------------------
		if((int)i%2==0)
		{
			alfa=ilkAngle/360;
			
			// BetaAyar adds one turn when the start is past beta, so the end stays beyond the
			// start. For example, alfa 0.4 and beta 0.2 run t from 0.8π to 2.4π.
			if(alfa>(float)beta)
				BetaAyar=1;
			else
				BetaAyar=0;
			

			for(t=3.1415925f*2*(alfa); (float)t<3.1415925f*2*((float)beta + (int)BetaAyar); t=(float)t+hassasiyet)
			{
				gecici = (float)t;
				
				Place = Center + radi*(Mathf.Cos(gecici)*U + Mathf.Sin(gecici)*V);
				kure = Instantiate(prefab,(Vector3)Place, transform.rotation);

				Color renk = ((Transform)kure).renderer.material.color;
				renk.r = ((int)i/1.5f)+0.3f*(float)t;
				((Transform)kure).renderer.material.color = renk;
				
				// This matches on the first pass, because t starts at exactly this value, so
				// ilkKure is the arc's first sphere.
				if((float)t==(3.1415925f*2*alfa))
					ilkKure=(Vector3)Place;
			}
			

			Debug.Log(" OncekiSonKure "+OncekiSonKure+ " FarkKure "+FarkKure);
			
			alfa=0.5f + (float)beta;
			SonKure = (Vector3)Place;
			
			SonMesafe = SonKure-OncekiSonKure;
			ilkMesafe = ilkKure-OncekiSonKure;


		// FarkKure becomes whichever arc end lies farther from the previous step's chosen end;
		// Start builds the next circle from it.
		if(ilkMesafe.sqrMagnitude>SonMesafe.sqrMagnitude) 
			FarkKure = ilkKure;
		else
			FarkKure = SonKure;

		SonVektor = Center-FarkKure;


		//-----------Onceki Gen Cizimi------------------
		}
		// Odd steps run the arc from beta to alfa, the reverse of even steps, and the red channel
		// grows a little more slowly with i.
		if((int)i%2==1)
		{
			alfa=ilkAngle/360;
			
			if((float)beta>alfa)
				BetaAyar=1;
			else
				BetaAyar=0;
						
			for(t=3.1415925f*2*((float)beta); (float)t<3.1415925f*2*(alfa + (int)BetaAyar); t=(float)t+hassasiyet)
			{
				gecici = (float)t;
				
				Place = Center + radi*(Mathf.Cos(gecici)*U + Mathf.Sin(gecici)*V);

				kure = Instantiate(prefab,(Vector3)Place, transform.rotation);
				
				Color renk = ((Transform)kure).renderer.material.color;
				renk.r = ((int)i/1.7f)+0.3f*(float)t;
				((Transform)kure).renderer.material.color = renk;
	
				if((float)t==3.1415925f*2*((float)beta))
					ilkKure=(Vector3)Place;
				
			}

			Debug.Log(" OncekiSonKure "+OncekiSonKure+ " FarkKure "+FarkKure);

			SonKure = (Vector3)Place;
			
			SonMesafe = SonKure-OncekiSonKure;
			ilkMesafe = ilkKure-OncekiSonKure;
			
			if(ilkMesafe.sqrMagnitude>SonMesafe.sqrMagnitude) 
				FarkKure = ilkKure;
			else
				FarkKure = SonKure;

			SonVektor = Center-FarkKure;
		}

		// This is saved so the next Ark call measures both arc ends against it.
		OncekiSonKure = FarkKure;

	}
}
