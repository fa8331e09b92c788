/*
 * Holds one untyped static value, Birey, that other code can reach through the class.
 */
using System;
using UnityEngine;

[Serializable]
public class GenetikEksoz : MonoBehaviour
{
    public static object Birey;

    public void Main()
    {
    }
}
