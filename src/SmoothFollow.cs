/*
 * Keeps the camera a set horizontal distance behind the target, turning with the target's yaw and
 * rising to a set height above it, both eased so the camera lags and then catches up.
 */
using System;
using UnityEngine;

 [Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
 public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10f;
    public float height = 5f;
    public float heightDamping = 2f;
    public float rotationDamping = 3f;

    /// <summary>
    /// Runs in LateUpdate, so the target has already moved this frame. For example, with
    /// rotationDamping 3 at 0.02 s per frame, the camera closes 6% of the yaw gap each frame.
    /// </summary>
    public virtual void LateUpdate()
    {
        if (!target)
        {
            return;
        }
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        transform.position = target.position;
        transform.position = transform.position - currentRotation * Vector3.forward * distance;
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
        transform.LookAt(target);
    }

    public virtual void Main()
    {
    }
}
