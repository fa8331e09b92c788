/*
 * Destroys its own game object on the first frame the C key is found held down.
 */
using System;
using UnityEngine;

[Serializable]
public class KameraDusenGravity : MonoBehaviour
{
    public Vector3 fare = new Vector3(0, 0, 0);

    public void Update()
    {
        if (Input.GetKey(KeyCode.C))
            UnityEngine.Object.Destroy(gameObject);
    }

    public void Main()
    {
    }
}
