/*
 * A level button: a click spawns the loading object and loads level. A Demo button is drawn half
 * transparent and ignores clicks.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GravityLevelSec : MonoBehaviour
{
    public int level = 1;

    public bool Demo = false;

    public GameObject loading;

    public void Start()
    {
        if (Demo)
        {
            // Color is a struct, so it is edited as a copy and then assigned back to the material.
            Color color = gameObject.renderer.material.color;
            color.a = 0.5f;
            gameObject.renderer.material.color = color;
        }
    }

    public void OnMouseDown()
    {
        if (!Demo)
        {
            UnityEngine.Object.Instantiate(loading);
            Application.LoadLevel(level);
        }
    }

    public void Main()
    {
    }
}
