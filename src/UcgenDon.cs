/*
 * Angles a triangle shape once by where it sits and then keeps it spinning. Start treats the
 * object's z and y as a point, turns it into an angle around the centre (z0, y0), adjusts that
 * angle, and rotates the object about its y axis by the result. Update then adds 20 degrees per
 * second.
 */
using System;

[Serializable]
public class UcgenDon : UnityEngine.MonoBehaviour
{
    public int donus;
    public dynamic y;
    public dynamic z;
    public int z0;
    public int y0;
    public dynamic d;
    
    public UcgenDon()
    {
        this.donus = 60;
        this.z0 = 100;
        this.y0 = 100;
    }
    
    public virtual void Start()
    {
        this.y = transform.position.y;
        this.z = transform.position.z;
        this.donus = checked((int)(1 * getAngleOfPointOnCircle(this.z, this.y)));
        // Angles between -80 and -65 lose a further 18 degrees before the value is scaled to two
        // thirds and truncated toward zero: -70 becomes -88, then -58.
        if (this.donus < -65 && this.donus > -80)
        {
            this.donus=checked(this.donus - 18);
        }
        this.donus=checked((int)(this.donus * 0.666666f));
        transform.Rotate(0, this.donus, 0);
    }
    
    public virtual void Update()
    {
        transform.Rotate(0, 20 * UnityEngine.Time.deltaTime, 0);
    }
    
    public virtual float getAngleOfPointOnCircle(dynamic x, dynamic y)
    {
        float radius;
        radius = UnityEngine.Mathf.Sqrt((float)(((float)((float)UnityEngine.Mathf.Abs(x - this.z0) * (float)UnityEngine.Mathf.Abs(x - this.z0))) + ((float)((float)UnityEngine.Mathf.Abs(y - this.y0) * (float)UnityEngine.Mathf.Abs(y - this.y0)))));
        // The result is twice atan2(y - (y0 + radius), x - z0), in degrees. For the point z = 200,
        // y = 100, the radius is 100 and atan2(-100, 100) is -45, so the function returns -90;
        // Start then scales this to -59.
        return (2 * UnityEngine.Mathf.Atan2((float)(y - (this.y0 +
        radius)), (float)(x - this.z0)) * 180 / UnityEngine.Mathf.PI);
    }
    
    public virtual void Main()
    {
    }
}
