/*
 * Empty component: Update and Main do nothing, so attaching it adds no behaviour.
 */
using System;
using UnityEngine;

 [Serializable]
 public class AlanGravity : MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
