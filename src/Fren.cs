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
        oncekiDrag = ((Component)this).rigidbody.drag;
    }

    public void Update()
    {
        if (((Component)this).transform.position.y > 50)
            ((Component)this).rigidbody.drag = 0.3f;
        else
            ((Component)this).rigidbody.drag = RuntimeServices.UnboxSingle(oncekiDrag);
    }

    public void Main()
    {
    }
}
