/*
 * Keeps counters and per-item penalty arrays that other scripts share through static fields. Start
 * sizes the three penalty arrays to ToplamBoru and zeroes each slot. Update logs the
 * sphere-penalty array on every frame while Bitti is true.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GenelEksoz : MonoBehaviour
{
    public static int BoruAdet = 0;

    public static int KureCeza = 0;

    public static int DuvarCeza = 0;

    public static int MesafeCeza = 0;

    public static object KureAdet;

    public static bool Bitti = false;

    /// <summary>
    /// This must hold a boxed integer before Start runs, because it is unboxed for the array
    /// lengths and compared against i in the loop.
    /// </summary>
    public static object ToplamBoru;

    public static object Nesil;

    public static UnityScript.Lang.Array KureCezaA = new UnityScript.Lang.Array();

    public static UnityScript.Lang.Array DuvarCezaA = new UnityScript.Lang.Array();

    public static UnityScript.Lang.Array MesafeCezaA = new UnityScript.Lang.Array();

    public object k;

    public object i;

    public void Start()
    {
        KureCezaA.length = RuntimeServices.UnboxInt32(ToplamBoru);
        DuvarCezaA.length = RuntimeServices.UnboxInt32(ToplamBoru);
        MesafeCezaA.length = RuntimeServices.UnboxInt32(ToplamBoru);
        i = 0;
        // i and ToplamBoru are typed object, so the comparison and the increment go through the
        // runtime's dynamic operators. For example, with ToplamBoru = 3 the loop runs for i = 0, 1
        // and 2.
        while (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", i, ToplamBoru)))
        {
            KureCezaA[RuntimeServices.UnboxInt32(i)] = 0;
            DuvarCezaA[RuntimeServices.UnboxInt32(i)] = 0;
            MesafeCezaA[RuntimeServices.UnboxInt32(i)] = 0;
            // These three logs sit inside the loop, so each array is logged once per slot, not
            // once in total.
            Debug.Log(RuntimeServices.op_Addition("duvar ", DuvarCezaA));
            Debug.Log(RuntimeServices.op_Addition("kure ", KureCezaA));
            Debug.Log(RuntimeServices.op_Addition("mesafe ", MesafeCezaA));
            i = RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1);
        }
    }

    public void Update()
    {
        if (Bitti)
            Debug.Log(RuntimeServices.op_Addition("kure ", KureCezaA));
    }

    public void Main()
    {
    }
}
