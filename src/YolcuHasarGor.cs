/*
 * Holds a passenger's health, regenerates it over time, and when damage brings it to zero pays out
 * KacPara, updates the counters in Genel and destroys the object.
 */
using UnityEngine;

public class YolcuHasarGor : MonoBehaviour {

	public object hitPoints;
	public float detonationDelay = 0.0f;
	public Transform explosion;
	public Rigidbody deadReplacement;
	public int KacPara = 2;
	 
	public void Update ()
	{
		if (hitPoints == null) hitPoints = Genel.YolcuCan;
		
		// Because of the int cast, the Time.time / 10000 term adds nothing until Time.time reaches
		// 10000. From then on, KacPara grows by at least one each frame.
		KacPara = (int)(KacPara + Time.time / 10000);
		
		
		if(System.Convert.ToSingle(hitPoints) < Genel.YolcuCan)
		{
			// Regenerates 2 points per second toward Genel.YolcuCan. The last step can overshoot
			// slightly.
			hitPoints = System.Convert.ToSingle(hitPoints) + Time.deltaTime *2;
		}
		
	}
	 
	public void ApplyDamage (float damage) 
	{
		if(System.Convert.ToSingle(hitPoints) <= 0) return;
		hitPoints = System.Convert.ToSingle(hitPoints) - damage;
		if (System.Convert.ToSingle(hitPoints) <= 0.0f) 
		{
			ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
			if(emitter)
			{
				emitter.emit = true;
				emitter.transform.parent = null;
			}
			
			
			
			Genel.para += KacPara;
			
			
			// Adds one for every 30 seconds since Genel.HasarZaman, rounded by Convert.ToInt32.
			// For example, 90 seconds adds 3.
			Genel.HasarSayac = System.Convert.ToInt32(Genel.HasarSayac + ((Time.time - System.Convert.ToSingle(Genel.HasarZaman)) / 30));
			
			Genel.YolcuSayac -= 1;
			
			Destroy (gameObject);
		}
	}
}
