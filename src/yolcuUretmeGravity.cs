/*
 * Runs a timed series of waves in a coroutine. After ten seconds, each wave draws a random value
 * against the ihtimal thresholds to pick one of seven prefabs, shows the matching banner object
 * and stacks spawned copies upward from the spawner. Between waves it waits for spawned objects to
 * clear or time out, adds health and advances GenelGravity.Tur, which also gates which prefab may
 * appear. After kacDalga waves it shows victory, resets the GenelGravity statics and loads scene
 * 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class yolcuUretmeGravity : MonoBehaviour {
	public bool DalgaSayma=false;
	public int kacDalga = 20;
	public int HerTurCanEkle = 10;
	public Vector3 eskiYer;
	public Vector3 povor;
	public Transform yolcu1;
	public Transform yolcu2;
	public Transform yolcu3;
	public Transform yolcu4;
	public Transform yolcu5;
	public Transform yolcu6;
	public Transform yolcu7;
	public GameObject resim1;
	public GameObject resim2;
	public GameObject resim3;
	public GameObject resim4;
	public GameObject resim5;
	public GameObject resim6;
	public GameObject resim7;
	public GameObject resim8;
	public GameObject victory;
	public float ihtimal1 = .85f;
	public float ihtimal2 = .15f;
	public float ihtimal3 = .25f;
	public float ihtimal4 = .35f;
	public float ihtimal5 = .35f;
	public float ihtimal6 = .35f;
	public float ihtimal7 = .35f;
	public object hangiYolcu;
	public int aralik1 = 20;
	public int aralik2 = 20;
	public int aralik3 = 20;
	public int aralik4 = 20;
	public int aralik5 = 20;
	public int aralik6 = 20;
	public int aralik7 = 20;
	/// <summary>
	/// It is static so other scripts can read it, and it holds the flag of the last spawned batch:
	/// true only after the yolcu1 or yolcu5 branch.
	/// </summary>
	public static bool bombaYok;
	private float mesafeyiKis=1.0f;
	public int sisKactanSonraGelsin=8;
	public object tut;
	public int anahtar = 0;
	public int i = 0;
	public int j = 0;
	public object mumgibi;
	public void Start () {
		StartCoroutine(YolcuYap());
    }
    public IEnumerator YolcuYap () { //ana logaritma
	        
	        yield return new WaitForSeconds(10);
			for(j = 0;j < kacDalga ; j++)
 			{
				// Whole seconds since level load, stored at the start of each wave.
				GenelGravity.TurZamani=(int)Time.timeSinceLevelLoad; // önemli alanlar
				Debug.Log(GenelGravity.Tur);
				Debug.Log(GenelGravity.TurZamani);
				
				eskiYer=transform.position;
				// i still holds the previous wave's loop count, so it is zero only before the
				// first wave. With para 600 and HasarSayac 0 this adds 20 + 300 = 320.
				if(i!=0) Genel.YolcuCan+=(Genel.para/30+300/(Genel.HasarSayac+1));
				Genel.HasarSayac=0;
				Genel.HasarZaman=Time.timeSinceLevelLoad;
				
				//çok fazla yolcu olursa random vereyim böylece hepsini birden vurmuyor oluyor
				hangiYolcu=Random.value;
				
				// Before round sisKactanSonraGelsin (default 8), a draw below ihtimal1 is moved
				// into [ihtimal1, 1). For example, 0.4 with a second draw of 0.5 becomes 0.925, so
				// the yolcu1 branch never runs in early rounds.
				if((float)hangiYolcu < ihtimal1 && GenelGravity.Tur < sisKactanSonraGelsin)
				hangiYolcu=ihtimal1+(Random.value*(1-ihtimal1));
				
				// mesafeyiKis is 1 on both paths; only the resim1 object depends on elektrik.
				if(GenelGravity.elektrik)
				{
					mesafeyiKis=1f;
					Instantiate(resim1);
				}
				else
					mesafeyiKis=1f;
				
				// The branches expect ascending thresholds. With the defaults (.85, then .15 to
				// .35), any draw of .85 or more skips the middle tests and lands in the last
				// branch.
				if((float)hangiYolcu < ihtimal1)
				{
					Instantiate(resim2);
					// The loop body is empty and all the work is in the iterator. Each pass adds a
					// new step to eskiYer (x jitter within ±0.05, y equal to aralik1*mesafeyiKis)
					// and spawns there, so the first copy is one step above the spawner. Wave j=0
					// gives 5 copies; j=4, with a bound of 6.2, gives 7.
					for(i = 0; i < 5+(.3f*j) ; povor=new Vector3(.05f-(Random.value/10),aralik1*mesafeyiKis,0) , ++i, eskiYer += povor, bombaYok=true,Instantiate( yolcu1 , eskiYer ,transform.rotation ));
				}
				else if((float)hangiYolcu >= ihtimal1 && (float)hangiYolcu < ihtimal2)
				{
					
					Instantiate(resim3);
					// Same pattern with a larger batch: 40 copies at j=0, growing by 5 each wave.
					for(i = 0; i < 40+(5*j) ; povor=new Vector3(.05f-(Random.value/10),aralik2*mesafeyiKis,0) , ++i, eskiYer += povor, bombaYok=false, Instantiate( yolcu2 , eskiYer ,transform.rotation ));
				}
				
				else if((float)hangiYolcu >= ihtimal2 && (float)hangiYolcu < ihtimal3)
				{
					
					Instantiate(resim4);
					for(i = 0; i < 15+(2*j) ; povor=new Vector3(.05f-(Random.value/10),aralik3*mesafeyiKis,0) , ++i, eskiYer += povor, bombaYok=false, Instantiate( yolcu3 , eskiYer ,transform.rotation ));
				}
				
				else if((float)hangiYolcu >= ihtimal3 && (float)hangiYolcu < ihtimal4)
				{
					
					Instantiate(resim5);
					for(i = 0; i < 40+(5*j) ; povor=new Vector3(.05f-(Random.value/10),aralik4*mesafeyiKis,0) , ++i, eskiYer += povor, bombaYok=false, Instantiate( yolcu4 , eskiYer ,transform.rotation ));
				}
				
				else if((float)hangiYolcu >= ihtimal4 && (float)hangiYolcu < ihtimal5)
				{
					
					Instantiate(resim6);
					for(i = 0; i < 40+(5*j) ; povor=new Vector3(.05f-(Random.value/10),aralik5*mesafeyiKis,0) , ++i, eskiYer += povor, bombaYok=true, Instantiate( yolcu5 , eskiYer ,transform.rotation ));
				}
				
				else if((float)hangiYolcu >= ihtimal5 && (float)hangiYolcu < ihtimal6)
				{
					
					Instantiate(resim7);
					for(i = 0; i < 40+(5*j) ; povor=new Vector3(.05f-(Random.value/10),aralik6*mesafeyiKis,0) , ++i, eskiYer += povor, bombaYok=false, Instantiate( yolcu6 , eskiYer ,transform.rotation ));
				}
				
				else if((float)hangiYolcu >= ihtimal6)
				{
					Instantiate(resim8);
					for(i = 0; i < 40+(5*j) ; povor=new Vector3(.05f-(Random.value/10),aralik7*mesafeyiKis,0) , ++i, eskiYer += povor, bombaYok=false, Instantiate( yolcu7 , eskiYer ,transform.rotation ));
				}
				
				yield return new WaitForSeconds (1); // mefta es gecmemesi için boyle optimize ediliyor bekliyor
				// Keeps polling once a second while at least five spawned objects are outside
				// yapisik and the time since SonYolcuMefta is within two seconds per awake object.
				// For example, YolcuSayac 12 and UyuyanYolcu 2 allow up to 20 seconds.
				while(GenelGravity.YolcuSayac-GenelGravity.yapisik>=5 && (Time.timeSinceLevelLoad-GenelGravity.SonYolcuMefta) <= (GenelGravity.YolcuSayac-GenelGravity.UyuyanYolcu)*2)
					yield return new WaitForSeconds (1);
				GenelGravity.Health+=HerTurCanEkle;
				yield return new WaitForSeconds (5);
				
				// With DalgaSayma set, Tur stays fixed, so the early-round gate above keeps
				// applying.
				if(!DalgaSayma)
				GenelGravity.Tur++;
				yield return new WaitForSeconds (1); // buna gerek olmayabilir salisen icinde zaten yoldan gecmis olacaklar, ama yolcu sayac oyle salisende azalmiyor edilini buyuktur
			}
			
			Instantiate(victory);
			yield return new WaitForSeconds (5);
			// Statics persist across scene loads, so they are reset before scene 0 is loaded.
			GenelGravity.ResetStatic();
			Application.LoadLevel(0);
    }
    
}
