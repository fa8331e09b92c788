/*
 * Raises rigidbody drag to 0.3 while the object is above height 50, and puts back the drag saved
 * at Start once it is at or below it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Fren : MonoBehaviour
{
    public object oncekiDrag;

    public void Start()
    {
        oncekiDrag = rigidbody.drag;
    }

    public void Update()
    {
        if (transform.position.y > 50)
            rigidbody.drag = 0.3f;
        else
            rigidbody.drag = RuntimeServices.UnboxSingle(oncekiDrag);
    }

    public void Main()
    {
    }
}
