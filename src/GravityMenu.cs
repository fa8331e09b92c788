/*
 * A menu button that reacts only after the scene has run for more than 1.5 seconds, and then
 * either quits or shows the loading object and loads level.
 */
using System;
using UnityEngine;

[Serializable]
public class GravityMenu : MonoBehaviour
{
    public int level = 1;

    public bool exit = false;

    public GameObject loading;

    public void OnMouseDown()
    {
        if (Time.timeSinceLevelLoad > 1.5f)
            if (exit)
                Application.Quit();
            else
            {
                UnityEngine.Object.Instantiate(loading);
                Application.LoadLevel(level);
            }
    }

    public void Main()
    {
    }
}
