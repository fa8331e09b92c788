/*
 * Turns a wheel's visible model using the steering angle of a linked WheelCollider. Each frame
 * Update reads the collider's steerAngle and the model's local z euler angle, wraps their
 * difference into the range -180 to 180, and rotates the model about its local up axis by a tenth
 * of that value.
 */
using System;

[Serializable]
public class TekerDireksiyonGoruntu : UnityEngine.MonoBehaviour
{
    public dynamic don;
    public dynamic yonfark;
    public dynamic yon;
    public UnityEngine.WheelCollider teker;
    public int durum;
    
    public TekerDireksiyonGoruntu()
    {
        this.durum = 1;
    }
    
    public virtual void Update()
    {
        this.don = teker.steerAngle;
        this.yon = transform.localEulerAngles.z;
        UnityEngine.Debug.Log(this.yon);
        // Example: steerAngle 30 and z 350 give x = -320, which wraps to 40, so the model turns 4
        // degrees this frame.
        dynamic x = (-this.yon + this.don);
        if (x > 180)
        {
            this.don = (x - 360);
        }
        if (x <= 180 && x > -180)
        {
            this.don = x;
        }
        if (x <= -180)
        {
            this.don = (x + 360);
        }
        transform.Rotate(UnityEngine.Vector3.up, (this.don / 10));
        // States 3 and 4 flip the sign of the stored don after the rotation; states 1 and 2 leave
        // it as it is.
        if (this.durum == 1)
        {
            this.don = this.don;
        }
        else
        {
            if (this.durum == 2)
            {
                this.don = this.don;
            }
            else
            {
                if (this.durum == 3)
                {
                    this.don = -this.don;
                }
                else
                {
                    if (this.durum == 4)
                    {
                        this.don = -this.don;
                    }
                }
            }
        }
    }
    
    public virtual void Main()
    {
    }
}
