/*
 * Pays one money per full turn of the object around z, and destroys it in favour of DegirmenKirik
 * once Donence damage uses up hitPoints.
 */
using UnityEngine;

public class degirmen : MonoBehaviour {

	public GameObject DegirmenKirik;
	public int kontrol = 0;
	public float hitPoints = 2000.0f;
	// Update is called once per frame
	public void Update () {
		// kontrol acts as a half-turn latch. z between 10 and 180 arms it, and a later z between
		// 180 and 350 pays 1 and disarms it. Rocking within one half never pays.
		if(transform.eulerAngles.z > 10)
		{
			if(transform.eulerAngles.z < 180)
			{
				kontrol = 1;
			}
		}
		if(kontrol == 1)
		{
			if(transform.eulerAngles.z > 180)
			{
				if(transform.eulerAngles.z < 350)
				{
					GenelGravity.para ++;
					kontrol = 0 ;
				}
			}
		}
	}
	

	//wIND TURBINE İÇİN KULLANILACAK PATWHORSE
	public void Donence (float damage) 
	{
		
		if(hitPoints <= 0) return;
		hitPoints -= damage;
		
		if (hitPoints <= 0.0f) 
		{
			ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
			if(emitter) emitter.emit = true;
			// Destroy takes effect at the end of the frame, so the transform is still valid for
			// the Instantiate below.
			Destroy (gameObject);
			
			
			Instantiate (DegirmenKirik, transform.position, transform.rotation);
		}
	}
}
