/*
 * Runs one falling passenger and keeps the shared GenelGravity counters in step with its life and
 * death. Start counts it and makes it a bomb about 8% of the time; otherwise it may tint its
 * colour. Update tracks sleep and removes it below y -180. Bombs explode a number of rounds after
 * spawning. Collisions and Asit damage lead to destruction, and every exit path undoes the
 * counters it had raised.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Dusen : MonoBehaviour {
    public Transform explosionPrefab;
	public object rast1;
    public object rast2;
    public object rast3;
	/// <summary>
	/// Total collision damage, compared against can.
	/// </summary>
	public int carpmaHasar = 0;
	/// <summary>
	/// Counts only collisions below y 30; Asit needs more than 8.
	/// </summary>
	public int carpmaSayisi = 0;
    public object Turum;
	public object bombaihtimal;
	public bool bombami;
	public object zaman;
	/// <summary>
	/// Damage limit; bombs raise it to 20000000.
	/// </summary>
	public int can = 2000;
	public bool patlasinmi = false;

	public bool uyuyorum=false;
	public bool renkDegissinmi=true;

public void Main() {
    // Each value lies in [-150, 150).
    rast1 = (Random.value - 0.5f) * 300;
    rast2 = (Random.value - 0.5f) * 300;
    rast3 = (Random.value - 0.5f) * 300;

		    }

 public float hitPoints = 100f; // how much damage the enemy can sustain

    public void Start(){
	  GenelGravity.YolcuSayac += 1;
	 bombaihtimal = Random.value ;   
	  if (System.Convert.ToSingle(bombaihtimal) < 0.08f && !yolcuUretmeGravity.bombaYok  ) { 
			can = 20000000;
			zaman = Time.timeSinceLevelLoad;
			bombami =true;
			}
	 else if (renkDegissinmi) {
	   bombami =false;
       Color renk = renderer.material.color;
       // Each channel shifts by its random amount times this frame's deltaTime.
       renk.r-= System.Convert.ToSingle(rast1)*Time.deltaTime;
       renk.g-= System.Convert.ToSingle(rast2)*Time.deltaTime;
       renk.b-= System.Convert.ToSingle(rast3)*Time.deltaTime;
       renderer.material.color = renk;
	 
	 }

	   // Round number at spawn; bomb timing in Update is measured from it.
	   Turum = GenelGravity.Tur;
	}



    /// <summary>
    /// A passenger counts as sleeping below squared speed 1, and the flag makes it add to
    /// UyuyanYolcu only once; exactly 1 changes nothing.
    /// </summary>
    public void Update () {
	
		// sleep işle
		if (this.rigidbody.velocity.sqrMagnitude < 1 && uyuyorum==false ) {
		GenelGravity.UyuyanYolcu += 1;
		uyuyorum=true;
	}
		else if (this.rigidbody.velocity.sqrMagnitude > 1 && uyuyorum==true ) {
		GenelGravity.UyuyanYolcu -= 1;
		uyuyorum=false;
	}
		// Only a non-bomb that falls costs Health; both kinds undo the passenger, sleep and
		// kinematic counters they had raised.
		if (transform.position.y < -180 && !bombami) {
	   transform.DetachChildren();
       Destroy(gameObject);
	GenelGravity.YolcuSayac -=1;
	GenelGravity.Health -=1;
	GenelGravity.SonYolcuMefta = (int)Time.timeSinceLevelLoad;
	if (this.GetComponent<Rigidbody>().isKinematic==true) GenelGravity.yapisik -=1;
	if (this.uyuyorum==true) GenelGravity.UyuyanYolcu -= 1;
	}
	else if (transform.position.y < -180 && bombami) {
       Destroy(gameObject);
	GenelGravity.YolcuSayac -=1;
	GenelGravity.SonYolcuMefta = (int)Time.timeSinceLevelLoad;
	if (this.uyuyorum==true) GenelGravity.UyuyanYolcu -= 1;
	}




	
	if (bombami) {
			// Three rounds after spawning a bomb always explodes; two rounds after, it explodes
			// only once the round is past 15 s and it moves slowly.
			if (object.Equals(this.Turum, GenelGravity.Tur - 3) && !patlasinmi) {
		    patlasinmi=true;
			StartCoroutine(Patla());}
	else if (object.Equals(this.Turum, GenelGravity.Tur - 2) &&  Time.timeSinceLevelLoad - GenelGravity.TurZamani >15 ) {
		if (this.rigidbody.velocity.sqrMagnitude < 4 && !patlasinmi) {
		    patlasinmi=true;
			StartCoroutine(Patla());}
			}	}
	}

    public void OnCollisionEnter (Collision collision) {
        // hit effect
        ContactPoint contact = collision.contacts[0];
        Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
        Vector3 position = contact.point;
		// A hit at relative speed 100 adds 60, so with can at 2000 the 34th such hit destroys the
		// passenger.
		carpmaHasar += (int)(collision.relativeVelocity.magnitude / 10 + 50);
		if (this.transform.position.y <30) {carpmaSayisi +=1;
	}
	if (this.carpmaHasar > this.can) { 
	GenelGravity.SonYolcuMefta = (int)Time.timeSinceLevelLoad;
	GenelGravity.YolcuSayac -=1;
	if (this.GetComponent<Rigidbody>().isKinematic==true) GenelGravity.yapisik -=1;
	if (this.uyuyorum==true) GenelGravity.UyuyanYolcu -= 1;
	Destroy(this.gameObject);}
	}
		// Dusen Object
	public IEnumerator Patla () {
	// Grows by 2 per second on each axis until X reaches 10, then spawns the explosion.
	while (this.transform.localScale.x < 10) {
	this.transform.localScale += Time.deltaTime * new Vector3 (2, 2, 2);
	yield return new WaitForSeconds(Time.deltaTime);}

	Instantiate(explosionPrefab, transform.position, transform.rotation);
			GenelGravity.YolcuSayac -=1;
			GenelGravity.SonYolcuMefta = (int)Time.timeSinceLevelLoad;
	if (this.uyuyorum==true) GenelGravity.UyuyanYolcu -= 1;
	Destroy(this.gameObject);
	yield return null;
	 
	}

    
    public void Asit (float damage) {
 // Acid hurts only non-bombs that have already collided more than 8 times low down.
 if (carpmaSayisi>8 && !bombami) {
 // reduce hit points by the amount of damage
 hitPoints -= damage;
 // are we dead yet?
 if (hitPoints <= 0.0) {
 // see if we've got a particle emitter to explode
 ParticleEmitter asitEmitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
 // make sure we have an explosion to show
 if (asitEmitter) asitEmitter.emit = true;
 // destroy scrap
 Destroy(gameObject);
GenelGravity.YolcuSayac -=1;
if (this.GetComponent<Rigidbody>().isKinematic==true) GenelGravity.yapisik -=1;
if (this.uyuyorum==true) GenelGravity.UyuyanYolcu -= 1;
	GenelGravity.SonYolcuMefta = (int)Time.timeSinceLevelLoad;

 }}}
}
