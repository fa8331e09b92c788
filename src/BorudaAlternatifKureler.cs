/*
 * Grows sphere chains from each start transform in a coroutine: for every generation, individual
 * and start point it picks a turning axis, then lays ParcaSayisi arcs of random radius and length.
 * Ark places one prefab sphere per step of length hassasiyet, rotating the step vector about the
 * axis so the spheres trace a circle. Parcalar sets the shared fields Place, t, radi, i and
 * DonusAcisi before each Ark call. Progress goes to the GenelEksoz and GenetikEksoz counters.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BorudaAlternatifKureler : MonoBehaviour {
	public int ParcaSayisi = 5;
	public int Cap1 = 10;
	public int Cap2 = 10;
	public float hassasiyet = 0.1f;
	public int MaxBirey = 10;
	public int MaxNesil = 10;
	public object Birey ;
	public object Nesil ;
	public Transform[] Baslangic ;
	public Transform Baslangic1 ;
	public Transform Baslangic2 ;
	public Transform Baslangic3 ;
	public Transform Baslangic4 ;
	public Transform Baslangic5 ;
	public Transform Baslangic6 ;
	public Transform Baslangic7 ;
	public Transform Baslangic8 ;
	public Transform Baslangic9 ;
	public Transform Baslangic10 ;
	public Transform Baslangic11 ;
	public Transform Baslangic12 ;
	public object i ;
	public object j ;
	public Vector3 t ;
	public object radi ;
	public object ArkUzunlugu ;
	public Vector3 DonusAcisi ;
	public Vector3 BaslangicNoktasi = new Vector3(0,0,0);
	public Vector3 BaslangicYon = new Vector3(1,1,1);
	public Transform prefab ;
	public Transform Hedef ;
	public object kure ;
	public object Place ;
	public object sekmeSayisi ;
	public Quaternion Quat ;
	public Vector3 geciciVek ;
	public object m ;
	private int Sayac = 0;
	
	public void Start() {
		// Baslangic needs at least one slot; only its first twelve slots are filled from the
		// numbered fields.
		Baslangic[0] = Baslangic1;
		GenelEksoz.ToplamBoru = Baslangic.Length;
		if ((Baslangic.Length > 1)) {
			Baslangic[1] = Baslangic2;
		}
		if ((Baslangic.Length > 2)) {
			Baslangic[2] = Baslangic3;
		}
		if ((Baslangic.Length > 3)) {
			Baslangic[3] = Baslangic4;
		}
		if ((Baslangic.Length > 4)) {
			Baslangic[4] = Baslangic5;
		}
		if ((Baslangic.Length > 5)) {
			Baslangic[5] = Baslangic6;
		}
		if ((Baslangic.Length > 6)) {
			Baslangic[6] = Baslangic7;
		}
		if ((Baslangic.Length > 7)) {
			Baslangic[7] = Baslangic8;
		}
		if ((Baslangic.Length > 8)) {
			Baslangic[8] = Baslangic9;
		}
		if ((Baslangic.Length > 9)) {
			Baslangic[9] = Baslangic10;
		}
		if ((Baslangic.Length > 10)) {
			Baslangic[10] = Baslangic11;
		}
		if ((Baslangic.Length > 11)) {
			Baslangic[11] = Baslangic12;
		}
		StartCoroutine(Parcalar());
	}
	
	public IEnumerator Parcalar() {
		Nesil = 0;
		while ((int)Nesil < MaxNesil) {
			Birey = 0;
			while ((int)Birey < MaxBirey) {
				GenetikEksoz.Birey = Birey;
				m = 0;
				while ((int)m < Baslangic.Length) {
					GenelEksoz.BoruAdet = (int)m;
					BaslangicNoktasi = Baslangic[(int)m].position;
					// The step vector has length hassasiyet, e.g. 0.1 along normalized (1,1,1) by
					// default.
					t = (BaslangicYon.normalized * hassasiyet);
					Place = BaslangicNoktasi;
					// Retries until the cross product with BaslangicYon gives a usable axis.
					while (!GeciciYon()      ) {
					}
					i = 0;
					while ((int)i < ParcaSayisi) {
						// Radius lies between Cap2 and Cap1+Cap2, 10 to 20 by default.
						radi = ((Random.value * Cap1) + Cap2);
						// Arc length is 10% to 90% of the circumference; radius 10 gives about 6.3
						// to 56.5.
						ArkUzunlugu = ((((2 * (float)radi) * Mathf.PI) * ((Random.value * 0.8f) + 0.1f)));
						t = Ark(t, ArkUzunlugu, DonusAcisi);
						// Turning the axis about the current direction makes the next arc bend in
						// a new plane.
						Quat = Quaternion.AngleAxis((Random.value * 360), t);
						DonusAcisi = (Quat * DonusAcisi);
						yield return new WaitForSeconds(0.1f);
						i = ((int)i + 1);
					}
					GenelEksoz.Bitti = true;
					m = ((int)m + 1);
				}
				Birey = ((int)Birey + 1);
			}
			Nesil = ((int)Nesil + 1);
		}
		yield break;
	}
	
	public Vector3 Ark(Vector3 sekme, object uzunluk, Vector3 aci) {
		// Sphere count is length over step; 31.4 / 0.1 gives about 314 spheres.
		sekmeSayisi = (System.Convert.ToSingle(uzunluk) / hassasiyet);
		j = 0;
		while ((int)j < (float)sekmeSayisi) {
			Sayac = (Sayac + 1);
			kure = Instantiate(prefab, (Vector3)Place, transform.rotation);
			Material malzeme = ((Transform)kure).renderer.material;
			Color renk = malzeme.color;
			// The red channel marks which arc a sphere belongs to: 0, 0.1, 0.2 and so on.
			renk.r = ((int)i * 0.1f);
			malzeme.color = renk;
			GenelEksoz.KureAdet = Sayac;
			(((Transform)kure).GetComponent(typeof(KureColliderEgzoz)) as KureColliderEgzoz).Sayi = Sayac;
			(((Transform)kure).GetComponent(typeof(KureColliderEgzoz)) as KureColliderEgzoz).oburscript = this;
			(((Transform)kure).GetComponent(typeof(KureColliderEgzoz)) as KureColliderEgzoz).Hedef = Hedef;
			// Step angle is 360 over the steps in a full circle; radius 10 and step 0.1 give about
			// 5.73 degrees.
			Quat = Quaternion.AngleAxis((360 / (((2 * (float)radi) * Mathf.PI) / hassasiyet)), aci);
			sekme = (Quat * sekme);
			Place = ((Vector3)Place + sekme);
			j = ((int)j + 1);
		}
		// Returning the last step lets the next arc continue along the current tangent.
		return sekme;
	}
	
	public bool GeciciYon() {
		geciciVek = Random.onUnitSphere;
		// Between 1 and 179 degrees the two vectors are not parallel, so the cross product is a
		// nonzero axis.
		if ((Vector3.Angle(BaslangicYon, geciciVek) > 1 && Vector3.Angle(BaslangicYon, geciciVek) < 179)) {
			DonusAcisi = Vector3.Cross(BaslangicYon, geciciVek);
			return true;
		}
		return false;
	}
	
	public void Main() {
	}
}
