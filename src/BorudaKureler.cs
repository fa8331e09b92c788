/******************************************************************************\
*  ENGLISH:                                                              *
The script is to sign the border of a plane defined by Normal vector tangent by spheres.
\******************************************************************************/

using UnityEngine;
using System.Collections;

[System.Serializable]
public class BorudaKureler : MonoBehaviour {
		/// <summary>
		/// Radius of the current circle in world units. Start rescales it after every circle and
		/// rounds it back to a whole number, so it drifts: for example, 20 with GenMesafe 1.3
		/// becomes 26.
		/// </summary>
		public int radi=20;
		/// <summary>
		/// Angular step in radians between neighbouring spheres on a circle. With 0.1, a full turn
		/// of 2π places about 63 spheres.
		/// </summary>
		public float hassasiyet=0.1f;
		/// <summary>
		/// Per-axis tolerance used by VectorEsitmi to treat two points as the same.
		/// </summary>
		public float	VectorHassasiyet=0.2f;
		public int ParcaSayisi=10;
		public Vector3 Place; //Hesaplanan konum
		public Transform prefab; //Arka şekilleri için
		public Transform prefab2; //Düzlem oluşturmak için
		public Vector3 NormalOfplane; //Düzlemin normali
		public Vector3 Center;	//Merkez nokta
		public float t; //float değeri
		public Vector3 NewNormal;//Rotation işlemi sonucunda elde edilen normal
		public Vector3 SonKure;
		public Vector3 SonMesafe;
		public Vector3 ilkKure;
		public Vector3 ilkMesafe;
		public Vector3 FarkKure;	//Son ve ilk Mesafeden yüksek olana göre karar ver.
		public Vector3 OncekiSonKure;	//Bir önceki küreydi.
		public Vector3 SonVektor;
		public Vector3 SonYon;
		public Quaternion Quat; //Rotation işlemi
		public float GenDonusAcisi;
		public float GenMesafe;
		public Transform kure; 
		private float alfa = 0f;
		public float beta;
public Vector3 YeniCenterVektor;
		public int i;
		public int BetaAyar;
		public float gecici;
		private float ilkAngle=0;
		public Vector3 U; //Oluşturulan Düzleme bir şekil vermek için gerekli vektör
		public Vector3 V;
	/// <summary>
	/// Runs as a coroutine. Each pass draws one circle with Ark and pauses 0.1 s. It then tilts the
	/// plane and moves the centre so that the next circle passes through the contact point FarkKure
	/// chosen by Ark.
	/// </summary>
	public IEnumerator Start () {
		Center = new Vector3(100,100,100);
		NormalOfplane = new Vector3(1,1,1).normalized;	//Normal
			i=0;
		while(i<ParcaSayisi)
		{
			beta= Random.value*0.5f;
			Ark(NormalOfplane);				//Arka şekilleri oluşturur.
			yield return new WaitForSeconds(0.1f);		//Bir sonraki kürenin süresi için 
			GenDonusAcisi=Random.value*360;
			GenMesafe=0.5f+Random.value*1.1f; //Mesafeysa bir önceki merkeze ne kadar mesafe olacağı
			// SonVektor lies in the plane from FarkKure toward the centre, so this cross product
			// is the circle's tangent at FarkKure. Turning the normal about that tangent keeps the
			// tangent inside the new plane.
			SonYon = Vector3.Cross(NormalOfplane, SonVektor);	//Bunu ben ikinci normali ilk normalden sonra bulmada kullandım
			Quat = Quaternion.AngleAxis(GenDonusAcisi,SonYon.normalized); //Bu dahada açık bir şekilde baktığın ile dönüşü yapıyoruz.
			NewNormal = Quat*NormalOfplane;										//yeni normal
			NormalOfplane = NewNormal.normalized;								//normali de ayarlıyoruz.
			// Lies in the new plane and is perpendicular to the tangent. Stepping radi along it
			// from FarkKure gives a centre whose circle also passes through FarkKure.
			YeniCenterVektor = Vector3.Cross(SonYon,NormalOfplane);	//Merkez vektörünü de bu şekilde hesapladım.
			radi = System.Convert.ToInt32(radi * GenMesafe);					//Radi ile oynanıo.
			YeniCenterVektor = YeniCenterVektor.normalized*radi;
			Center = FarkKure - YeniCenterVektor;
			i=i+1;
		}
		yield return null;
	}
	public void Ark(Vector3 N)
	{
		// Builds unit vectors U and V spanning the plane with normal N, where V = N × U. The
		// branch is chosen by the larger of |x| and |y| so that the square root is not taken of a
		// value near zero.
		if(Mathf.Abs(N.x) >= Mathf.Abs(N.y))
		{
			float a = 1/ Mathf.Sqrt(N.x*N.x+N.z*N.z);
			U.x= -1*N.z*a;
			U.y= 0;
			U.z= N.x*a;
			
			V.x = N.y * U.z;
			V.y = N.z * U.x - N.x * U.z;
			V.z = -1*N.y * U.x;
			
		}
		else
		{
			float a= 1/ Mathf.Sqrt(N.y*N.y+N.z*N.z);
			U.x= 0;
			U.y= N.z*a;
			U.z= -1*N.y*a;
			
			V.x = N.y * U.z - N.z * U.y;
			V.y = -1*N.x * U.z;
			V.z = N.x * U.y;
		}
		// Marks angle 0, the point Center + radi·U, with a sphere enlarged by 5 on each axis.
		Place = Center + radi*(Mathf.Cos(0)*U+Mathf.Sin(0)*V);
		kure=(Transform)Instantiate(prefab2,Place,transform.rotation);
		kure.localScale= kure.localScale+new Vector3(5,0,0);
		kure.localScale= kure.localScale+new Vector3(0,5,0);
		kure.localScale= kure.localScale+new Vector3(0,0,5);
		t=3.1415925f*2*0;
		// Draws the whole circle from 0 to 2π with faint prefab2 spheres at alpha 0.1.
		while (t<3.1415925f*2*1)
		{
			Place = Center + radi*(Mathf.Cos(t)*U+Mathf.Sin(t)*V);
			kure=(Transform)Instantiate(prefab2,Place,transform.rotation);
			Color renk=kure.GetComponent<Renderer>().material.color;
			renk.a=0.1f;
			kure.GetComponent<Renderer>().material.color=renk;
   			t=t+hassasiyet;
		}
		
		// On the first pass ilkAngle stays 0, so alfa becomes 1 below. Later passes take the angle
		// in degrees between the centre offset and U.
		if (i==0) alfa=0;
			else ilkAngle=Vector3.Angle(YeniCenterVektor,U);
		// alfa and beta are fractions of a turn. On even passes the arc runs from alfa to beta,
		// and one turn is added when alfa > beta. Example: alfa 0.8 and beta 0.3 give t from 1.6π
		// to 2.6π.
		if (i%2==0)
		{
			alfa=(360-ilkAngle)/360;
			ilkKure = Center + radi*(Mathf.Cos(3.1415925f*2*alfa)*U+Mathf.Sin(3.1415925f*2*alfa)*V);
			// Vector3.Angle has no sign, so when 360 − ilkAngle misses the previous contact point,
			// ilkAngle is tried instead.
			if (!VectorEsitmi(ilkKure,OncekiSonKure) && i!=0)
			{
				alfa=ilkAngle/360;
				Debug.Log("aa");
				}
			if (alfa>beta) BetaAyar=1; else BetaAyar=0;
			Debug.Log("alfa "+alfa+" beta "+beta);
			t=3.1415925f*2*alfa;
			
			while(t<3.1415925f*2*(beta+BetaAyar))
			{
				Place = Center + radi*(Mathf.Cos(t)*U+Mathf.Sin(t)*V);
				kure=(Transform)Instantiate(prefab,Place,transform.rotation);
				gecici=i/1.5f+0.3f*t;
				Color renk=kure.GetComponent<Renderer>().material.color;
				renk.r = gecici;
				kure.GetComponent<Renderer>().material.color=renk;
				// Holds on the first loop pass, since t was just set from this same expression.
				if(t==3.1415925f*2*alfa) ilkKure = Place;
			t=t+hassasiyet;
		}
			alfa=0.5f+beta;
			SonKure=Place;
			// The arc end lying farther from the previous contact point becomes the next contact
			// point.
			SonMesafe=SonKure-OncekiSonKure;
			ilkMesafe=ilkKure-OncekiSonKure;
			if(ilkMesafe.sqrMagnitude>SonMesafe.sqrMagnitude) 
			{
				FarkKure=ilkKure;
			}
			else FarkKure=SonKure;
			SonVektor= Center-FarkKure;
		}
		// Odd passes swap the roles, running the arc from beta up to alfa.
		if(i%2==1)
		{
			alfa=(360-ilkAngle)/360;
			ilkKure = Center + radi*(Mathf.Cos(3.1415925f*2*alfa)*U+Mathf.Sin(3.1415925f*2*alfa)*V);
			if (!VectorEsitmi(ilkKure,OncekiSonKure) && i!=0)
			{
				alfa=ilkAngle/360;
				Debug.Log("aa");
				}
			if (beta>alfa) BetaAyar=1; else BetaAyar=0;
			Debug.Log("alfa "+alfa+" beta "+beta);
			t=3.1415925f*2*beta;
			
			while(t<3.1415925f*2*(alfa+BetaAyar))
			{
				Place = Center + radi*(Mathf.Cos(t)*U+Mathf.Sin(t)*V);
				kure=(Transform)Instantiate(prefab,Place,transform.rotation);
				gecici=i/1.7f+0.3f*t;
				Color renk=kure.GetComponent<Renderer>().material.color;
				renk.r = gecici;
				kure.GetComponent<Renderer>().material.color=renk;
				if(t==3.1415925f*2*beta) ilkKure = Place;
				t=t+hassasiyet;
		}
			SonKure=Place;
			SonMesafe=SonKure-OncekiSonKure;
			ilkMesafe=ilkKure-OncekiSonKure;
			if(ilkMesafe.sqrMagnitude>SonMesafe.sqrMagnitude) 
			{
				FarkKure=ilkKure;
			}
			else FarkKure=SonKure;
			SonVektor= Center-FarkKure;
		}
		OncekiSonKure=FarkKure;
}
 /// <summary>
 /// Returns true only when every axis differs by strictly less than VectorHassasiyet.
 /// </summary>
 public bool VectorEsitmi (Vector3 Vec1, Vector3 Vec2)
 {
 	Debug.Log(Vec1+"aha aha aha"+Vec2);
	if( Mathf.Abs(Vec1.x-Vec2.x)<VectorHassasiyet&&
		Mathf.Abs(Vec1.y-Vec2.y)<VectorHassasiyet&&
		Mathf.Abs(Vec1.z-Vec2.z)<VectorHassasiyet
	)return true; else return false;
 }
public void Main () {
}
}
