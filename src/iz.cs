/*
 * Hidden while parented and shown once free. When GenelGravity.Tur changes from the value seen at
 * Start, it destroys itself after a random delay of up to one second.
 */
using UnityEngine;
using System.Collections;

public class iz : MonoBehaviour {

public object Turum;
public Material Turkuaz;
public Material TurkuazSaydam;

public void Start(){Turum = GenelGravity.Tur;}

public void Update () {


if(transform.parent != null)
{
	renderer.enabled = false;
	
}
else
{
	renderer.enabled = true;
}



// Tur and Turum are compared with object.Equals because Turum is boxed. The coroutine is started
// again every frame until the object is gone.
if(!object.Equals(GenelGravity.Tur, Turum))
{
	StartCoroutine(Oldur());
}


}

public IEnumerator  Oldur()
{
	yield return new WaitForSeconds (Random.value);
	Destroy (gameObject) ; 
}
}
