/*
 * Destroys its own GameObject timeOut seconds after it wakes, scheduling DestroyNow by name
 * through Invoke. When detachChildren is set, the children are unparented first, so they are not
 * destroyed along with it.
 */
using System;

[Serializable]
public class TimedObjectDestructor : UnityEngine.MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;
    
    public TimedObjectDestructor()
    {
        this.timeOut = 1f;
        this.detachChildren = false;
    }
    
    public virtual void Awake()
    {
        Invoke("DestroyNow", this.timeOut);
    }
    
    public virtual void DestroyNow()
    {
        if (this.detachChildren)
        {
            transform.DetachChildren();
        }
        UnityEngine.Object.DestroyObject(gameObject);
    }
    
    public virtual void Main()
    {
    }
}
