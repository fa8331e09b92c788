/*
 * Sets fixed grip and suspension values once, at start, on the WheelCollider of the same object.
 * WheelFrictionCurve and JointSpring are structs, so Start copies each one out, changes one field
 * and assigns it back; changing only the copy would not reach the collider.
 */
using System;

[Serializable]
public class TekerRakip : UnityEngine.MonoBehaviour
{
    public bool Cekis;
    public bool Direksiyon;
    public int icdis;
    
    public TekerRakip()
    {
        this.Cekis = true;
        this.Direksiyon = true;
        this.icdis = 1;
    }
    
    public virtual void Start()
    {
        UnityEngine.WheelCollider teker = (UnityEngine.WheelCollider)GetComponent(typeof(UnityEngine.WheelCollider));
        UnityEngine.WheelFrictionCurve forwardFriction = teker.forwardFriction;
        forwardFriction.stiffness = 0.05f;
        teker.forwardFriction = forwardFriction;
        UnityEngine.WheelFrictionCurve sidewaysFriction = teker.sidewaysFriction;
        sidewaysFriction.stiffness = 0.015f;
        teker.sidewaysFriction = sidewaysFriction;
        // Integer division: icdis 1 gives a spring of 10000 and 3 gives 3333, and 0 would throw a
        // divide-by-zero exception.
        int yay = 10000 / this.icdis;
        UnityEngine.JointSpring suspensionSpring = teker.suspensionSpring;
        suspensionSpring.spring = yay;
        teker.suspensionSpring = suspensionSpring;
        // Reading suspensionSpring again keeps the spring value just set while the damper is
        // added.
        UnityEngine.JointSpring jointSpring = teker.suspensionSpring;
        jointSpring.damper = 100;
        teker.suspensionSpring = jointSpring;
    }
    
    public virtual void Main()
    {
    }
}
