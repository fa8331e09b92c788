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
        UnityEngine.WheelCollider component = (UnityEngine.WheelCollider)GetComponent(typeof(UnityEngine.WheelCollider));
        float num = 0.05f;
        UnityEngine.WheelFrictionCurve forwardFriction = component.forwardFriction;
        forwardFriction.stiffness = num;
        component.forwardFriction = forwardFriction;
        float num2 = 0.015f;
        UnityEngine.WheelFrictionCurve sidewaysFriction = component.sidewaysFriction;
        sidewaysFriction.stiffness = num2;
        component.sidewaysFriction = sidewaysFriction;
        // Integer division: icdis 1 gives a spring of 10000 and 3 gives 3333, and 0 would throw a
        // divide-by-zero exception.
        int num3 = (int)(10000 / this.icdis);
        UnityEngine.JointSpring suspensionSpring = component.suspensionSpring;
        suspensionSpring.spring = (float)num3;
        component.suspensionSpring = suspensionSpring;
        int num4 = 100;
        // Reading suspensionSpring again keeps the spring value just set while the damper is
        // added.
        UnityEngine.JointSpring jointSpring = component.suspensionSpring;
        jointSpring.damper = (float)num4;
        component.suspensionSpring = jointSpring;
    }
    
    public virtual void Main()
    {
    }
}
