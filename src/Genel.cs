/*
 * Each frame it applies the fareYok flag as the cursor lock, quits the application on Escape, and
 * copies the static money counter para into the instance field paracik.
 */
using System;
using UnityEngine;

[Serializable]
public class Genel : MonoBehaviour
{
    public bool fareYok = false;

    /// <summary>
    /// This is static, so every instance shares one value and it outlives scene loads.
    /// </summary>
    public static int para = 700;

    public static int HasarSayac = 0;

    public static int YolcuSayac = 0;

    public static int YolcuCan = 50;

    public static object HasarZaman;

    public int paracik = 0;

    public void Update()
    {
        Screen.lockCursor = fareYok;
        
        if (Input.GetKey("escape"))
            Application.Quit();
        
        paracik = para;
    }

    public void Main()
    {
    }
}
