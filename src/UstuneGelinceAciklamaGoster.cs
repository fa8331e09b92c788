/*
 * After the pointer has rested over this object for more than one second, and while
 * oburscript.girdimmi is 0, spawns a copy of target1 near the object showing Aciklama and removes
 * it two seconds later. OnMouseEnter records the entry time and OnMouseOver compares against it.
 * The yazili flag stops a second label from starting while one is shown.
 */
using UnityEngine;
using System.Collections;

public class UstuneGelinceAciklamaGoster : MonoBehaviour {
	public DragObjectGravity oburscript;
	public TextMesh target1;
	public object call1;
	public string Aciklama = "Obsatacle";
	public bool yazili ;
	public object FareGirisZamani = null;
	
	public void OnMouseEnter () {
		FareGirisZamani = Time.time;
	}
	
	public void OnMouseOver () {
		if(!yazili)
		{
			if(oburscript.girdimmi == 0)
			{
				// FareGirisZamani is only set in OnMouseEnter, so this unboxing relies on that
				// call having come first.
				if(Time.time - (float)FareGirisZamani > 1)
				{
					StartCoroutine(CallSomething());
				}
			}
		}
	}
	public IEnumerator CallSomething () {
		
		yazili = true;
	    Vector3 position = transform.position;
		Vector3 tutucu = new Vector3 (0,0,0);
		
		
		// The label offset depends on which side of x = 300 the object is on: at x 120 it moves by
		// (-15,10,0), at x 450 by (-50,10,5), and at exactly 300 neither branch matches and the
		// label sits on the object.
		if(transform.position.x < 300)
		{	
			tutucu = new Vector3(-15,10,0);
		}
		else if (transform.position.x > 300)
		{
			tutucu = new Vector3(-50,10,5);
		}

	    position += tutucu; 
		call1 = Instantiate(target1,position,transform.rotation);
		call1 = ((TextMesh)call1).GetComponent(typeof(TextMesh));
		((TextMesh)call1).text = Aciklama;
		yield return new WaitForSeconds (2);
		yazili = false;
		DestroyObject (((TextMesh)call1).gameObject);
	}
	
}
