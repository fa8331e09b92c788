/*
 * While hovered, shows fiyat as a TextMesh label for two seconds, unless oburscript.girdimmi is
 * nonzero. It also flashes a KirmiziCarpi marker for two seconds when GenelGravity.para cannot
 * cover fiyat. yazili and carpili each keep their effect from restarting while it is still on
 * screen.
 */
using UnityEngine;
using System.Collections;

public class UstuneGelinceFiyatGoster : MonoBehaviour {

	public DragObjectGravity oburscript;

	public GameObject KirmiziCarpi;
	public bool carpili ;
	
	
	public TextMesh target1;
	public object call1 = null;
	public int fiyat = 20;
	public bool yazili ;

	/// <summary>
	/// Unity runs this OnMouseOver as a coroutine each frame the pointer is over the object, so the
	/// two-second wait below only delays the marker's removal.
	/// </summary>
	public IEnumerator OnMouseOver () {
		if(!yazili)
		{
			
			if(oburscript.girdimmi == 0)
			{
		     	StartCoroutine(CallSomething());
			}
			
		}
		
		Vector3 position = transform.position;
		
		Vector3 tutucu = new Vector3 (0,0,-8);

	    position += tutucu; 
		if(carpili == false)
		{
			// The marker appears only when the purchase would go negative, e.g. para 15 and fiyat
			// 20 gives -5.
			if(GenelGravity.para - fiyat < 0)
			{
				if(oburscript.girdimmi == 0)
				{
					Object carpi = Instantiate(KirmiziCarpi, position, Quaternion.identity);
					carpili = true;
					yield return new WaitForSeconds (2);
					DestroyObject (carpi);
					carpili = false;
				}
			}
		}
	}
	
	public IEnumerator CallSomething () {
		
		yazili = true;
	    Vector3 position = transform.position;
		
		Vector3 tutucu = new Vector3 (-5,0,0);
		
	    position += tutucu; 
		
		// The price label is placed 5 units to the left of the object. The clone's TextMesh is
		// looked up again and stored in call1 before its text is set.
		call1 = Instantiate(target1,position,transform.rotation);
		call1 = ((TextMesh)call1).GetComponent(typeof(TextMesh));
		
		
		((TextMesh)call1).text = fiyat.ToString();
		yield return new WaitForSeconds (2);
		yazili = false;
		DestroyObject (((TextMesh)call1).gameObject);
	}
}
