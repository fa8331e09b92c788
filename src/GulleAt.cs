/*
 * While Fire1 is held, it spawns a copy of fze at the local point (2, 1, 5) with this object's
 * rotation, at most once every doldurmaSuresi seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class GulleAt : MonoBehaviour
{
    public Rigidbody fze;

    public Vector3 eskiYer;

    public Vector3 polor;

    public int doldurmaSuresi = 1;

    public float zaman1 = 0;

    public void Update()
    {
        if (Input.GetButton("Fire1") && doldurmaSuresi < Time.time - zaman1)
        {
            zaman1 = Time.time;
            polor = transform.TransformPoint(new Vector3(2f, 1f, 5f));
            UnityEngine.Object.Instantiate(fze, polor, transform.rotation);
        }
    }

    public void Main()
    {
    }
}
