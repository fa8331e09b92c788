/*
 * A coroutine started in Start spawns 20 waves of 30 yolcu copies, beginning ten seconds in, and
 * destroys the spawner at the end. Within a wave the copies step by (30, 10, 0) from the spawner's
 * position, and the Genel statics hold the spawn count and the reward paid between waves.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class yolcuUretme: MonoBehaviour {
	public Vector3 eskiYer;
	public Vector3 povor;
	public Transform yolcu;
	public object tut;
	public int anahtar = 0;
	public int i = 0;
	public int j = 0;
	public object mumgibi;
	public void Start () {
		StartCoroutine(YolcuYap());
    }
    public IEnumerator YolcuYap () { //ana logaritma
			povor=new Vector3(30,10,0);
    		
	        yield return new WaitForSeconds(10);
	        
	      	for(j = 0;j < 20 ; j++)
 			{
				eskiYer=transform.position;
				// i is zero only before the first wave, because each wave leaves it at 30. With
				// para 600 and HasarSayac 0 this adds 20 + 300 = 320.
				if(i!=0) Genel.YolcuCan+=(Genel.para/30+300/(Genel.HasarSayac+1));
				Genel.HasarSayac=0;
				Genel.HasarZaman=Time.time;
				i=0;
				for(; i < 30; ++i)
				{
					eskiYer += povor;
					Genel.YolcuSayac++;
					Instantiate( yolcu , eskiYer ,transform.rotation );
				}
				// Each wait reads YolcuSayac again, so a counter of 3 can wait up to 12 seconds,
				// and the remaining waits are skipped once it reaches zero.
				if(Genel.YolcuSayac !=0)yield return new WaitForSeconds (Genel.YolcuSayac);
				if(Genel.YolcuSayac !=0)yield return new WaitForSeconds (Genel.YolcuSayac);
				if(Genel.YolcuSayac !=0)yield return new WaitForSeconds (Genel.YolcuSayac);
				if(Genel.YolcuSayac !=0)yield return new WaitForSeconds (Genel.YolcuSayac);
        	yield return new WaitForSeconds (5);
				
			}
		    
			Destroy(gameObject);
    }
     public IEnumerator Bekleme () {
		if(Genel.YolcuSayac !=0)yield return new WaitForSeconds (Genel.YolcuSayac);
		if(Genel.YolcuSayac !=0)yield return new WaitForSeconds (Genel.YolcuSayac);
		if(Genel.YolcuSayac !=0)yield return new WaitForSeconds (Genel.YolcuSayac);
		if(Genel.YolcuSayac !=0)yield return new WaitForSeconds (Genel.YolcuSayac);
    }
}
