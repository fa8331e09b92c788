/*
 * While either DragObjectGravity reports basildi, the rigidbody is dynamic with its rotation
 * frozen; otherwise it is kinematic and gets back the drag saved at Start.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class KapiGovde : MonoBehaviour
{
	public object oncekiDrag;

	public DragObjectGravity oburscript1;

	public DragObjectGravity oburscript2;

	public void Start()
	{
		oncekiDrag = rigidbody.drag;
	}

	public void Update()
	{
		if (oburscript2.basildi || oburscript1.basildi)
		{
			rigidbody.isKinematic = false;
			rigidbody.freezeRotation = true;
		}
		else
		{
			rigidbody.isKinematic = true;
			rigidbody.freezeRotation = false;
			rigidbody.drag = RuntimeServices.UnboxSingle(oncekiDrag);
		}
	}

	public void Main()
	{
	}
}
