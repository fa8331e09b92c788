/*
 * Every bekle seconds, Update starts SonucF, which waits three more seconds and then scores cards
 * 0 to KacKart from the static position arrays. Each card's score adds up the squared horizontal
 * distance to every card, each divided by that card's height cubed. The sum is then divided by the
 * card's own height cubed, and any card lower than height 5 is forced to 100000.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GenelKart : MonoBehaviour
{
    public static float[] yerX = new float[200];

    public static float[] yerY = new float[200];

    public static float[] yerZ = new float[200];

    public static float[] Sonuc = new float[200];

    /// <summary>
    /// The value -1 means there are no cards, so neither loop in SonucF runs.
    /// </summary>
    public static int KacKart = -1;

    public int m = 1;

    public int say = 0;

    public int bekle = 5;

    public int zaman1 = 0;

    public void Start()
    {
        for (int i = 0; i < 99; i = checked(i + 1))
        {
            Sonuc[RuntimeServices.NormalizeArrayIndex(Sonuc, i)] = 1;
        }
    }

    public void Update()
    {
        say = KacKart;
        if (bekle < Time.time - zaman1)
        {
            zaman1 = (int)Time.time;
            StartCoroutine_Auto(SonucF());
        }
    }

    public IEnumerator SonucF()
    {
        yield return new WaitForSeconds(3);
        for (int i = 0; i <= KacKart; i = checked(i + 1))
        {
            Sonuc[i] = 0;
            for (int j = 0; j <= KacKart; j = checked(j + 1))
            {
                float dx = yerX[j] - yerX[i];
                float dz = yerZ[j] - yerZ[i];
                Sonuc[i] = Sonuc[i] + (dx * dx + dz * dz) / (yerY[j] * yerY[j] * yerY[j]);
            }
            Sonuc[i] = Sonuc[i] / (yerY[i] * yerY[i] * yerY[i]);
            if (yerY[i] < 5)
                Sonuc[i] = 100000;
        }
    }

    public void Main()
    {
    }
}
