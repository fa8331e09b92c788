/*
 * Runs the shared round state through static fields that other scripts read and change. Start sets
 * para from GenelPara and takes a snapshot with StatikKayit, and ResetStatic copies that snapshot
 * back before any scene reload. When Tur changes, Update counts rast down to decide whether the
 * new round has electricity, clears Transformlar and starts EnCok, which records the passenger
 * count 11 seconds later. Escape opens one pause menu at a time, and health at or below zero
 * starts GameOver once.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GenelGravity : MonoBehaviour
{
    public static int para = 110;

    public static int Tur = 0;

    public static int YolcuSayac = 0;

    public static int Health = 100;

    public static bool elektrik = false;

    public static int EnCokYolcuSayisi = 40;

    public static int yapisik = 0;

    public static int SonYolcuMefta = 0;

    public static int UyuyanYolcu = 0;

    public static int TurZamani = 0;

    public int GenelPara = 110;

    public static int paraK = para;

    private int OncekiTur = 0;

    public static object TurK;

    public static object YolcuSayacK;

    public static object HealthK;

    public static object elektrikK;

    public static object EnCokYolcuSayisiK;

    public static object yapisikK;

    public static object SonYolcuMeftaK;

    public static object UyuyanYolcuK;

    public static object TurZamaniK;

    public static bool Pausemu = false;

    public static object PausemuK;

    public int rast = 5;

    public int elektrikEnAz = 2;

    public int elektrikEnCok = 7;

    public GameObject Gameover;

    public object theTime;

    public GameObject PauseMenu;

    private GameObject Pau;

    private bool oyunBitti;

    public static int Transformlar = 0;

    public void Start()
    {
        // The order matters: para must take this level's GenelPara before StatikKayit runs, so the
        // snapshot holds that starting money.
        para = GenelPara;
        StatikKayit();
    }

    public void Update()
    {
        if (YolcuSayac < 0)
            YolcuSayac = 0;
        if (OncekiTur != Tur)
        {
            StartCoroutine_Auto(EnCok());
            // For example, rast starts at 5 and reaches 0 on the fifth round change. That turns
            // elektrik on and draws a new gap from elektrikEnAz up to elektrikEnCok - 1, because
            // integer Random.Range excludes its maximum.
            checked { --rast; }
            OncekiTur = Tur;
            Transformlar = 0;
            if (rast == 0)
            {
                elektrik = true;
                rast = UnityEngine.Random.Range(elektrikEnAz, elektrikEnCok);
            }
            else
                elektrik = false;
            Debug.Log(RuntimeServices.op_Addition("rast", rast));
        }
        if (Input.GetKey("escape") && !Pausemu)
        {
            Pau = (GameObject)UnityEngine.Object.Instantiate(PauseMenu);
            Pau.transform.parent = transform;
            // Without this flag, holding Escape would spawn a menu on every frame.
            // GravityPauseMenu clears the flag when play continues.
            Pausemu = true;
        }
        if (Health <= 0 && !oyunBitti)
        {
            // oyunBitti keeps later frames from starting a second GameOver while health stays at
            // or below zero.
            oyunBitti = true;
            StartCoroutine_Auto(GameOver());
        }
    }

    public void Bitir()
    {
        ResetStatic();
        Application.LoadLevel(0);
    }

    public IEnumerator GameOver()
    {
        UnityEngine.Object.Instantiate(Gameover);
        yield return new WaitForSeconds(2);
        // Static fields survive LoadLevel, so they are restored to the Start snapshot before the
        // reload.
        ResetStatic();
        Application.LoadLevel(0);
    }

    public IEnumerator EnCok()
    {
        yield return new WaitForSeconds(11);
        EnCokYolcuSayisi = YolcuSayac;
        Debug.Log(RuntimeServices.op_Addition("encokYolcu ", EnCokYolcuSayisi));
    }

    public void StatikKayit()
    {
        paraK = para;
        TurK = Tur;
        YolcuSayacK = YolcuSayac;
        HealthK = Health;
        elektrikK = elektrik;
        EnCokYolcuSayisiK = EnCokYolcuSayisi;
        yapisikK = yapisik;
        SonYolcuMeftaK = SonYolcuMefta;
        UyuyanYolcuK = UyuyanYolcu;
        TurZamaniK = TurZamani;
        PausemuK = Pausemu;
    }

    public static void ResetStatic()
    {
        para = paraK;
        Tur = RuntimeServices.UnboxInt32(TurK);
        YolcuSayac = RuntimeServices.UnboxInt32(YolcuSayacK);
        Health = RuntimeServices.UnboxInt32(HealthK);
        elektrik = RuntimeServices.UnboxBoolean(elektrikK);
        EnCokYolcuSayisi = RuntimeServices.UnboxInt32(EnCokYolcuSayisiK);
        yapisik = RuntimeServices.UnboxInt32(yapisikK);
        SonYolcuMefta = RuntimeServices.UnboxInt32(SonYolcuMeftaK);
        UyuyanYolcu = RuntimeServices.UnboxInt32(UyuyanYolcuK);
        TurZamani = RuntimeServices.UnboxInt32(TurZamaniK);
        Pausemu = RuntimeServices.UnboxBoolean(PausemuK);
    }

    public void Main()
    {
    }
}
