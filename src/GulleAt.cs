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
        if (Input.GetButton("Fire1") && (float)doldurmaSuresi < Time.time - (float)zaman1)
        {
            zaman1 = Time.time;
            polor = ((Component)this).transform.TransformPoint(new Vector3(2f, 1f, 5f));
            UnityEngine.Object.Instantiate(fze, polor, ((Component)this).transform.rotation);
        }
    }

    public void Main()
    {
    }
}
