/*
 * Turns the object to face a target every frame, either easing toward it with spherical
 * interpolation or snapping straight to it.
 */
using System;
using UnityEngine;

 [Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
 public class SmoothLookAt : MonoBehaviour
{
    public Transform target;
    public float damping = 6f;
    public bool smooth = true;

    public virtual void LateUpdate()
    {
        if (target)
        {
            if (smooth)
            {
                Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
                // At damping 6 and 0.02 s per frame, the object closes 12% of the remaining turn
                // each frame.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
            }
            else
            {
                transform.LookAt(target);
            }
        }
    }

    public virtual void Start()
    {
        if (rigidbody)
        {
            // Stops physics from rotating the body, so it does not work against the scripted aim.
            rigidbody.freezeRotation = true;
        }
    }

    public virtual void Main()
    {
    }
}
