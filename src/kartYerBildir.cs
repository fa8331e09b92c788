/*
 * Every five seconds, writes this object's position into GenelKart.yerX, yerY and yerZ at a slot
 * it claims once from the shared GenelKart.KacKart counter.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kartYerBildir : MonoBehaviour {
	public int i;
	public int j;
	public object say;
	public kartYerBildir() {
		i = 1;
		j = 0;
	}
	
	public virtual void Update () {
		if ( i == 1 ) {
			StartCoroutine( Yolla() );
		}
	}
	
	public virtual IEnumerator Yolla () {
		// i is -1 while a wait is pending, so Update starts no second coroutine until this one
		// flips it back at its end.
		i = i * -1;
		yield return new WaitForSeconds( 5 );
		// Only on the first run does the incremented counter become this object's slot: if KacKart
		// was 2, say becomes 3. Later runs set j to 1 and keep reusing that slot.
		if ( j == 0 ) {
			GenelKart.KacKart++;
		}
		if ( j == 0 ) {
			say = GenelKart.KacKart;
		}
		float[] yerX = GenelKart.yerX;
		yerX[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex( yerX, Boo.Lang.Runtime.RuntimeServices.UnboxInt32( say ) )] = transform.position.x;
		float[] yerY = GenelKart.yerY;
		yerY[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex( yerY, Boo.Lang.Runtime.RuntimeServices.UnboxInt32( say ) )] = transform.position.y;
		float[] yerZ = GenelKart.yerZ;
		yerZ[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex( yerZ, Boo.Lang.Runtime.RuntimeServices.UnboxInt32( say ) )] = transform.position.z;
		j = 1;
		i = i * -1;
	}

	public virtual void Main () {
	}
}
