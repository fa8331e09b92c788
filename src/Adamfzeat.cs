/*
 * Spawns fze ahead of the object while Fire1 is held, limited by a cooldown.
 */
using System;
using UnityEngine;

 [Serializable]
 public class Adamfzeat : MonoBehaviour
{
    public GameObject fze;
    public Vector3 eskiYer;
    public Vector3 polor;
    public int doldurmaSuresi = 1;
    public float zaman1 = 0;

    public virtual void Update()
    {
        if ((Input.GetButton("Fire1") && ((Time.time - zaman1) > doldurmaSuresi)))
        {
            zaman1 = Time.time;
            polor = transform.TransformPoint(new Vector3(2, 1, 5));
            UnityEngine.Object.Instantiate(fze, polor, transform.rotation);
        }
    }

    public virtual void Main()
    {
    }
}
