/*
 * A camera that faces target and moves along its own axes each frame. The distance to target sets
 * ivme, a push added to speed, and speed also loses three times itself per second. Below height 10
 * the upward speed y grows, and above that height it decays.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Kamera3rd : MonoBehaviour
{
    public float speed = 60f;

    public int ivme = 0;

    public Transform target;

    public object x;

    public float y = 0f;

    public object z = 0;

    public object mesafe;

    public void Update()
    {
        transform.LookAt(target);
        mesafe = Vector3.Distance(target.transform.position, 
        transform.position);
        // When the distance is from 25 up to, but not including, 26, neither branch runs, so ivme
        // keeps its last value.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", 
        mesafe, 26)))
            ivme = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator(
                "op_Division", mesafe, 20));
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", 
        mesafe, 25)))
            ivme = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator(
                "op_Division", RuntimeServices.InvokeUnaryOperator("op_UnaryNegation", 
                mesafe), 20));
        if (transform.position.y < 10)
        {
            y += Time.deltaTime;
            z = RuntimeServices.InvokeBinaryOperator("op_Addition", z, 
            Time.deltaTime / 10);
        }
        else
            y -= y * Time.deltaTime / 10;
        speed += ivme;
        speed -= 3 * speed * Time.deltaTime;
        // This replaces the increment that was added to z above, so the forward step is only
        // deltaTime times speed.
        z = Time.deltaTime * speed;
        transform.Translate(0, y, 
        RuntimeServices.UnboxSingle(z));
    }

    public void Main()
    {
    }
}
