/*
 * A button inside the pause menu that GenelGravity spawns. Start slows time to a tenth. A click
 * after 1.5 seconds restores normal time and then resumes, exits to scene 0, or restarts the
 * current scene.
 */
using System;
using UnityEngine;

[Serializable]
public class GravityPauseMenu : MonoBehaviour
{
    public int level = 1;

    public bool exit = false;

    public bool contin = false;

    public GameObject loading;

    public GameObject Genel;

    public void Start()
    {
        Time.timeScale = 0.1f;
        // The physics step scales with timeScale, so at 0.1 it becomes 0.005 seconds. When play
        // resumes, it is set to 0.03.
        Time.fixedDeltaTime = 0.05f * Time.timeScale;
    }

    public void OnMouseDown()
    {
        if (Time.timeSinceLevelLoad > 1.5f)
            if (contin)
            {
                Time.timeScale = 1f;
                Time.fixedDeltaTime = 0.03f * Time.timeScale;
                // Destroying the parent removes the whole pause menu. Clearing Pausemu lets Escape
                // open a new one.
                UnityEngine.Object.Destroy(transform.parent.gameObject);
                GenelGravity.Pausemu = false;
            }
            else if (exit)
            {
                Time.timeScale = 1f;
                Time.fixedDeltaTime = 0.03f * Time.timeScale;
                GenelGravity.ResetStatic();
                Application.LoadLevel(0);
            }
            else
            {
                UnityEngine.Object.Instantiate(loading);
                Time.timeScale = 1f;
                Time.fixedDeltaTime = 0.03f * Time.timeScale;
                UnityEngine.Object.Destroy(transform.parent.gameObject);
                GenelGravity.Pausemu = false;
                GenelGravity.ResetStatic();
                Application.LoadLevel(Application.loadedLevel);
            }
    }

    public void Main()
    {
    }
}
