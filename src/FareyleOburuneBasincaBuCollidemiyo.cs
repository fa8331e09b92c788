using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FareyleOburuneBasincaBuCollidemiyo : MonoBehaviour
{
    public float dragYap = 0.1f;

    public DragObjectGravity oburscript;

    public object oncekiDrag;

    public void Start()
    {
        oncekiDrag = ((Component)this).rigidbody.drag;
    }

    public void Update()
    {
        if (oburscript.basildi)
        {
            ((Component)this).rigidbody.detectCollisions = false;
            ((Component)this).rigidbody.drag = dragYap;
        }
        else
        {
            ((Component)this).rigidbody.detectCollisions = true;
            ((Component)this).rigidbody.drag = RuntimeServices.UnboxSingle(oncekiDrag);
        }
    }

    public void Main()
    {
    }
}
