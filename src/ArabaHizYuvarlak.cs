/*
 * Each physics step, it measures speed and per-step velocity change and nudges the main camera by
 * the change in speed. There is no rollover handling. The centre of mass is set once at start from
 * AgirlikMerkezi, and values from the previous step are read before they are overwritten.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

 [Serializable]
 public class ArabaHizYuvarlak : MonoBehaviour
{
    public Camera Kamera;
    public Transform KametaT;
    private float hiz2 = 0f;
    public object hizEski;
    public object taklaZaman;
    public object zaman;
    public object ivme;
    public float hizz = 0f;
    public float hizx = 0f;
    public float ivmex = 0f;
    public float ivmez = 0f;
    public object yon;
    public float z0 = 0f;
    public float y0 = 0f;
    public Vector3 AgirlikMerkezi = new Vector3(1.7f, 0.3f, 0);

    public virtual void Start()
    {
        Kamera = Camera.main;
        Transform KametaT = Kamera.transform;
        // Applied once, in local coordinates, from the inspector value, which defaults to (1.7,
        // 0.3, 0).
        rigidbody.centerOfMass = AgirlikMerkezi;
        Debug.Log(rigidbody.inertiaTensor);
    }

    public virtual void FixedUpdate()
    {
        // Per-step velocity change, taken before hizx and hizz are updated.
        ivmex = (rigidbody.velocity.x - hizx);
        ivmez = (rigidbody.velocity.z - hizz);
        hizz = rigidbody.velocity.z;
        hizx = rigidbody.velocity.x;
        hizEski = hiz2;
        yon = transform.eulerAngles.y;
        hiz2 = rigidbody.velocity.magnitude;
        // Moves the camera in its own space by speed gain/100 upward and speed loss/4 forward.
        // Going from 10 to 12 gives +0.02 up and -0.5 forward, and the offsets add up from step to
        // step.
        Kamera.transform.Translate(0, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeUnaryOperator("op_UnaryNegation", RuntimeServices.InvokeBinaryOperator("op_Subtraction", hizEski, hiz2)), 100)), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", hizEski, hiz2), 4)));
        if (Input.GetKey(KeyCode.Space))
            zaman = Time.time;
    }

    /// <summary>
    /// Returns, in degrees, twice the Atan2 angle of (x, y) measured from a point z above (z0, y0),
    /// where z is their distance. For example, (1, 0) with a zero origin gives -90.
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
