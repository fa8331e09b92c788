/*
 * Keeps this object's z close to konum, which is read from hizzalanacak every frame, or is the
 * object's own starting z when hizzalanacak is not set. When the object drifts more than 1 unit
 * away, it is snapped back to exactly that z.
 */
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
            konum = transform.position.z;
    }

    public void Update()
    {
        if (hizzalanacak)
            konum = hizzalanacak.position.z;
        // For example, with konum 10 and z 11.5 the difference is 1.5, so z is set back to 10. A z
        // of 10.8 is left alone.
        if (!RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", 
            RuntimeServices.InvokeBinaryOperator("op_Subtraction", 
            transform.position.z, konum), 
            1))) 
                if (!RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", 
                    RuntimeServices.InvokeBinaryOperator("op_Subtraction", 
                    transform.position.z, 
                    konum), 
                    -1)))
                        return;
        Vector3 pozisyon = transform.position;
        pozisyon.z = RuntimeServices.UnboxSingle(konum);
        transform.position = pozisyon;
    }

    public void Main()
    {
    }
}
