/*
 * Each physics step, it fixes the car's centre of mass, measures speed and velocity change, flips
 * the car after more than three seconds overturned, and nudges the main camera by the change in
 * speed. Values from the previous step are read before they are overwritten, so the order of
 * assignments matters.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

 [Serializable]
 public class ArabaHizF1 : MonoBehaviour
{
    public Camera Kamera;
    public Transform KametaT;
    private float hiz2 = 0f;
    public object hizEski;
    public object taklaZaman = 0;
    public object zaman;
    public object ivme;
    public float hizz = 0f;
    public float hizx = 0f;
    public float ivmex = 0f;
    public float ivmez = 0f;
    public object yon;
    public float z0 = 0f;
    public float y0 = 0f;

    public virtual void Start()
    {
        Kamera = Camera.main;
        Transform KametaT = Kamera.transform;
    }

    public virtual void FixedUpdate()
    {
        // Set every step in local coordinates: 1.5 along x and 0.3 below the origin.
        rigidbody.centerOfMass = new Vector3(1.5f, -0.3f, 0);
        // Per-step velocity change, taken before hizx and hizz are updated.
        ivmex = (rigidbody.velocity.x - hizx);
        ivmez = (rigidbody.velocity.z - hizz);
        hizz = rigidbody.velocity.z;
        hizx = rigidbody.velocity.x;
        hizEski = hiz2;
        yon = transform.eulerAngles.y;
        // Direction of the velocity change in degrees. For example, ivmex -1 and ivmez 0 pass (1,
        // 0), which returns -90, so ivme is 0.
        ivme = ((getAngleOfPointOnCircle((ivmex * -1), (ivmez * -1)) * -1) - 90);
        hiz2 = rigidbody.velocity.magnitude;
        // A roll past 90 degrees either way about z counts as overturned.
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
        // Moves the camera in its own space by speed gain/100 upward and speed loss/4 forward.
        // Going from 10 to 12 gives +0.02 up and -0.5 forward, and the offsets add up.
        Kamera.transform.Translate(0, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeUnaryOperator("op_UnaryNegation", RuntimeServices.InvokeBinaryOperator("op_Subtraction", hizEski, hiz2)), 100)), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", hizEski, hiz2), 4)));
        if (Input.GetKey(KeyCode.Space))
            zaman = Time.time;
    }

    /// <summary>
    /// Returns, in degrees, twice the Atan2 angle of (x, y) measured from a point z above (z0, y0),
    /// where z is their distance. The arguments are boxed and combined at run time.
    /// </summary>
    public virtual float getAngleOfPointOnCircle(object x, object y)
    {
        float z = Mathf.Sqrt(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.Invoke(typeof(Mathf), "Abs", new object[]{RuntimeServices.InvokeBinaryOperator("op_Subtraction", x, z0)}), RuntimeServices.Invoke(typeof(Mathf), "Abs", new object[]{RuntimeServices.InvokeBinaryOperator("op_Subtraction", x, z0)})), RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.Invoke(typeof(Mathf), "Abs", new object[]{RuntimeServices.InvokeBinaryOperator("op_Subtraction", y, y0)}), RuntimeServices.Invoke(typeof(Mathf), "Abs", new object[]{RuntimeServices.InvokeBinaryOperator("op_Subtraction", y, y0)})))));
        float x0 = z0;
        float y1 = (y0 + z);
        return ((2 * Mathf.Atan2(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", y, y1)), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", x, x0)))) * 180 / Mathf.PI);
    }

    public virtual void Main()
    {
    }
}
