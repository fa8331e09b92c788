using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class HizzadaTut : MonoBehaviour
{
    public Transform hizzalanacak;

    public object hizzaKuvveti;

    public object konum;

    public void Start()
    {
        if (hizzalanacak == null)
            konum = ((Component)this).transform.position.z;
    }

    public void Update()
    {
        if (hizzalanacak)
            konum = hizzalanacak.position.z;
        if (!RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
            RuntimeServices.InvokeBinaryOperator("op_Subtraction", 
            ((Component)this).transform.position.z, konum), 
            (object)1))) 
                if (!RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", 
                    RuntimeServices.InvokeBinaryOperator("op_Subtraction", 
                    ((Component)this).transform.position.z, 
                    konum), 
                    (object)(-1))))
                        return;
        object o = konum;
        Vector3 v = ((Component)this).transform.position;
        v.z = RuntimeServices.UnboxSingle(o);
        ((Component)this).transform.position = v;
    }

    public void Main()
    {
    }
}
