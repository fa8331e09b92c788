/*
 * Spawns waves of passenger prefabs over 20 rounds, then quits the application. Each round pays
 * the previous round's reward into the Genel counters and picks one of four prefab types at
 * random. It then places 40+5*j copies stepping away from this object's position and waits
 * according to GenelGravity.YolcuSayac before the next round.
 */
using UnityEngine;
using System.Collections;

public class yolcuUretmeGravity2 : MonoBehaviour {

	public Vector3 eskiYer;
	public Vector3 povor;
	public Transform yolcu1;
	public Transform yolcu2;
	public Transform yolcu3;
	public Transform yolcu4;
	public float ihtimal1 = .05f;
	public float ihtimal2 = .15f;
	public float ihtimal3 = .25f;
	public object hangiYolcu;
	public int aralik1 = 20;
	public int aralik2 = 20;
	public int aralik3 = 20;
	public int aralik4 = 20;
	public Transform child;
	public static bool yapiskanmi;
	private float mesafeyiKis = 1;
	public object tut;
	public int anahtar = 0;
	public int i = 0;
	public int j = 0;
	
	public object mumgibi;
	
	void Start(){
		StartCoroutine(YolcuYap());
	}
	
	IEnumerator YolcuYap(){
		yield return new WaitForSeconds(1);
		for(j=0;j<20;j++){
			Debug.Log(GenelGravity.Tur);
			Debug.Log (GenelGravity.elektrik);
			eskiYer = transform.position;
			// After the first round i still holds the previous round's spawn count, so only the
			// first round skips this reward, which shrinks as HasarSayac grows.
			if(i!=0)
				Genel.YolcuCan += Genel.para/30 + 300/(Genel.HasarSayac +1);
			Genel.HasarSayac = 0;
			Genel.HasarZaman = Time.time;
			hangiYolcu = Random.value;
			if(GenelGravity.elektrik)
				mesafeyiKis = 3;
			else
				mesafeyiKis = 1;
			// Random.value lies in [0,1], so with the default thresholds type 1 is chosen about 5%
			// of the time, types 2 and 3 about 10% each, and type 4 about 75%.
			if((float)hangiYolcu<ihtimal1){
				for(i=0;i<40+5*j;i++){
					// X jitter falls in [-0.05, 0.05]; each copy sits one step higher, e.g. 20*3 =
					// 60 units when elektrik is set.
					povor = new Vector3(0.05f - Random.value/10,aralik1 * mesafeyiKis,0);
					eskiYer += povor;
					yapiskanmi=true;
					GenelGravity.YolcuSayac++;
					Instantiate(yolcu1,eskiYer,transform.rotation);
				}
			}
			if(	(float)hangiYolcu>=ihtimal1 && (float)hangiYolcu<ihtimal2){
				for(i=0;i<40+5*j;i++){
					povor = new Vector3(0.05f - Random.value/10,aralik2 * mesafeyiKis,0);
					eskiYer += povor;
					yapiskanmi=false;
					GenelGravity.YolcuSayac++;
					Instantiate(yolcu2,eskiYer,transform.rotation);}
			}
			if(	(float)hangiYolcu>=ihtimal2 && (float)hangiYolcu<ihtimal3){
				for(i=0;i<40+5*j;i++){
					povor = new Vector3(0.05f - Random.value/10,0,0);					
					eskiYer += povor;
					yapiskanmi=false;;
					// Each type-3 instance counts as four, its children are launched downward at
					// 200 units per second, and spawns are half a second apart.
					GenelGravity.YolcuSayac += 4;
					Transform yeni = (Transform)Instantiate(yolcu3,eskiYer,transform.rotation);
					foreach(Transform child in yeni){
						Vector3 taban = new Vector3(0,-200,0);
						child.rigidbody.velocity = taban;
					}
					yield return new WaitForSeconds(0.5f);
				}
			}
			if(	(float)hangiYolcu>= ihtimal3){
				for(i=0;i<40+5*j;i++){
					povor = new Vector3(0.05f -Random.value/10,aralik4 * mesafeyiKis,0);					
					eskiYer += povor;
					yapiskanmi=false;
					GenelGravity.YolcuSayac ++;
					Instantiate(yolcu4,eskiYer,transform.rotation);
				}
			}
			// Each wait scales with the counter, and the check before each of the four waits skips
			// the rest once the counter is zero.
			if(GenelGravity.YolcuSayac!=0)
				yield return new WaitForSeconds((GenelGravity.YolcuSayac * 8)/GenelGravity.EnCokYolcuSayisi);
			if(GenelGravity.YolcuSayac!=0)
				yield return new WaitForSeconds((GenelGravity.YolcuSayac * 8)/GenelGravity.EnCokYolcuSayisi);
			if(GenelGravity.YolcuSayac!=0)
				yield return new WaitForSeconds((GenelGravity.YolcuSayac * 8)/GenelGravity.EnCokYolcuSayisi);
			if(GenelGravity.YolcuSayac!=0)
				yield return new WaitForSeconds((GenelGravity.YolcuSayac * 8)/GenelGravity.EnCokYolcuSayisi);
			GenelGravity.Health += 10;
			GenelGravity.Tur += 1;
			yield return new WaitForSeconds(5);
		}
		Application.Quit();
	}
}
