/*
 * While oburscript.basildi is true, the body is dynamic with its rotation frozen. Otherwise it is
 * kinematic with rotation unfrozen, and its drag is reset to the value recorded in Start.
 */
using UnityEngine;

public class degirmenGovde : MonoBehaviour {

public object oncekiDrag;
public void Start(){oncekiDrag = rigidbody.drag;}
public DragObjectGravity oburscript;

public void Update () {
	
	if(oburscript.basildi == true)
	{
		rigidbody.isKinematic = false;
		rigidbody.freezeRotation = true;
	}
	else
	{
		rigidbody.isKinematic = true ;
		rigidbody.freezeRotation = false;
		rigidbody.drag = (float)oncekiDrag;
	}
	
	
}
}
