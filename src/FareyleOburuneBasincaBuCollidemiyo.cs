/*
 * Turns off collisions and swaps in the low drag dragYap while the linked DragObjectGravity
 * reports basildi; otherwise it restores collisions and the drag saved at Start.
 */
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
        // The drag is boxed here before any Update runs, so the else branch can later put back the
        // object's own drag.
        oncekiDrag = rigidbody.drag;
    }

    public void Update()
    {
        if (oburscript.basildi)
        {
            rigidbody.detectCollisions = false;
            rigidbody.drag = dragYap;
        }
        else
        {
            rigidbody.detectCollisions = true;
            rigidbody.drag = RuntimeServices.UnboxSingle(oncekiDrag);
        }
    }

    public void Main()
    {
    }
}
