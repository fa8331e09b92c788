/*
 * Each frame, it sets the rival car's centre of mass, keeps its squared speed, and flips it after
 * more than three seconds overturned.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

 [Serializable]
 public class ArabaHizrakip : MonoBehaviour
{
    public object hiz2;
    public object hizEski;
    public object taklaZaman = 0;
    public object zaman;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        rigidbody.centerOfMass = new Vector3(0.4f, 0, 1);
        hizEski = hiz2;
        // This is the squared speed, not the speed.
        hiz2 = rigidbody.velocity.sqrMagnitude;
        // Runs in Update, so time is counted in frame durations while the roll about z is past 90
        // degrees either way.
        if (((90 < transform.eulerAngles.z) && (transform.eulerAngles.z < 270)))
        {
            taklaZaman = RuntimeServices.InvokeBinaryOperator("op_Addition", taklaZaman, Time.deltaTime);
        }
        else
        {
            taklaZaman = 0;
        }
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", taklaZaman, 3)))
            transform.Rotate(Vector3.right, 180);
    }

    public virtual void Main()
    {
    }
}
