/*
 * On each frame C is held, i is negated, and the tag becomes MainCamera at 1 or Untagged at -1. At
 * i = 0 the negation keeps 0 and the tag is left unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class KameraDegis : MonoBehaviour
{
    public int i = 0;
    
    public void Update()
    {
        if (Input.GetKey(KeyCode.C))
            i = checked(i * -1);
        if (i == -1)
            gameObject.tag = "Untagged";
        if (i == 1)
            gameObject.tag = "MainCamera";
    }

    public void Main()
    {
    }
}
