/*
 * Drives a wheeled car by replaying driving data recorded on a grid of 10-unit cells. Start reads
 * the record file into six 100x100 grids and picks random per-car multipliers and a body tint.
 * Each frame, Update finds the cell under the car. On entering a new cell it loads that cell's
 * averaged values, then mixes them with live speed, heading and acceleration into motor torque,
 * steer angle and brake torque. ZamanaBak, called from Update, moves the car back to an earlier
 * cell when it has not changed cell for five seconds, using a five-slot history that Update
 * shifts.
 */
using System;

[Serializable]
public class ArabaYapayZeka : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Karo;
    public object gaz;
    public object don;
    public object fren;
    public object yon;
    private float hiz = 0F;
    public string filePath = "yol2.txt";
    public int deneme = 3;
    public UnityEngine.WheelCollider wheelOn1;
    public UnityEngine.WheelCollider wheelOn2;
    public UnityEngine.WheelCollider wheelOn3;
    public UnityEngine.WheelCollider wheelOn4;
    public UnityEngine.WheelCollider wheelArka1;
    public UnityEngine.WheelCollider wheelArka2;
    public UnityEngine.WheelCollider wheelArka3;
    public UnityEngine.WheelCollider wheelArka4;
    public UnityEngine.Collider tampon;
    public object x;
    public object z;
    /// <summary>
    /// Per-cell recorded values filled by Start, indexed [i, j] by cell; only the x component is
    /// used. Update divides od, og, of and oh by the cell's sayac count but uses oy as stored.
    /// </summary>
    public UnityEngine.Vector2[,] od = new UnityEngine.Vector2[100, 100];
    public UnityEngine.Vector2[,] og = new UnityEngine.Vector2[100, 100];
    public UnityEngine.Vector2[,] of = new UnityEngine.Vector2[100, 100];
    public UnityEngine.Vector2[,] sayac = new UnityEngine.Vector2[100, 100];
    public UnityEngine.Vector2[,] oy = new UnityEngine.Vector2[100, 100];
    public UnityEngine.Vector2[,] oh = new UnityEngine.Vector2[100, 100];
    public int i = 0;
    public int j = 0;
    private int ikayit = 0;
    private int jkayit = 0;
    private float donKayit = 0F;
    private float gazKayit = 0F;
    private float frenKayit = 0F;
    private int say = 0;
    private float yonKayit = 0F;
    private float hizKayit = 0F;
    public object temp;
    public object temp2;
    public object donusHiz;
    public object EnCokDon;
    public object EnCokGaz;
    public object yonFark;
    /// <summary>
    /// Level time at which the car last entered a new cell; ZamanaBak measures the five-second
    /// limit from it.
    /// </summary>
    public float KarodanKaroyaZaman = 0F;
    /// <summary>
    /// Cell and heading history: slot 1 is the newest entry and slot 4 the oldest, which ZamanaBak
    /// returns to; slot 0 is only zeroed.
    /// </summary>
    public int[] ionceki;
    public int[] jonceki;
    public int[] yononceki;
    public bool karolar = false;
    public bool bug = false;
    public object rgaz;
    public object rdon;
    public object rfren;
    private float hizz = 0F;
    private float hizx = 0F;
    public object ivmeYon;
    public object ivme;
    public object ivmex;
    public object ivmez;
    public float z0 = 0f;
    public float y0 = 0f;
    public object EnCokivme;
    public UnityEngine.Vector3 gecici;
    public object rayDirection;

    /// <summary>
    /// Convert.ToSingle returns 0 for null, so object fields not yet assigned, such as fren on the
    /// first frame, read as 0.
    /// </summary>
    private static float AsFloat(object value)
    {
        return System.Convert.ToSingle(value);
    }

    public virtual void Start()
    {
        // The upper bound grows with spawn x: at x = 0 rgaz falls in 1 to 1.18, at x = 3700 in 1
        // to 2.18.
        rgaz = UnityEngine.Random.Range(1F, transform.position.x / 3700 + 1.18F);
        rdon = UnityEngine.Random.Range(1F, 1.1F);
        rfren = UnityEngine.Random.Range(1F, 1.1F);
        // Each channel is lowered by a random amount up to 4 in its own read-modify-write, because
        // the material color is a struct value.
        UnityEngine.Color kirmizi = renderer.material.color;
        kirmizi.r = renderer.material.color.r - UnityEngine.Random.value * 4;
        renderer.material.color = kirmizi;
        UnityEngine.Color yesil = renderer.material.color;
        yesil.g = renderer.material.color.g - UnityEngine.Random.value * 4;
        renderer.material.color = yesil;
        UnityEngine.Color mavi = renderer.material.color;
        mavi.b = renderer.material.color.b - UnityEngine.Random.value * 4;
        renderer.material.color = mavi;
        // Start writes slots 0 to 4, so the three history arrays must exist with at least five
        // slots before it runs; Main allocates six each.
        for (int a = 0; a < 5; a += 1) {
            ionceki[a] = 0;
            jonceki[a] = 0;
            yononceki[a] = 0;
        }
        yononceki[0] = 0;
        yononceki[1] = 0;
        yononceki[2] = 0;
        yononceki[3] = 0;
        yononceki[4] = 0;
        ionceki[0] = 0;
        jonceki[0] = 0;
        ionceki[1] = 0;
        jonceki[1] = 0;
        ionceki[2] = 0;
        jonceki[2] = 0;
        ionceki[3] = 0;
        jonceki[3] = 0;
        ionceki[4] = 0;
        jonceki[4] = 0;
        // Layout: one leading line skipped, then records of nine lines: i, j, six values for od,
        // og, of, sayac, oy and oh, and one more line read and discarded. Reading stops at end of
        // file or after 20000 records; a later record for the same cell overwrites an earlier one.
        var theReader = System.IO.File.OpenText(filePath);
        temp = theReader.ReadLine();
        for (int counter = 0; counter < 20000; counter += 1) {
            temp = theReader.ReadLine();
            if (temp == null) {
                break;
            }
            i = System.Convert.ToInt32(UnityScript.Lang.UnityBuiltins.parseFloat((string)temp));
            temp = theReader.ReadLine();
            j = System.Convert.ToInt32(UnityScript.Lang.UnityBuiltins.parseFloat((string)temp));
            temp = theReader.ReadLine();
            temp2 = UnityScript.Lang.UnityBuiltins.parseFloat((string)temp);
            od[i, j] = new UnityEngine.Vector2(AsFloat(temp2), 0);
            temp = theReader.ReadLine();
            temp2 = UnityScript.Lang.UnityBuiltins.parseFloat((string)temp);
            og[i, j] = new UnityEngine.Vector2(AsFloat(temp2), 0);
            temp = theReader.ReadLine();
            temp2 = UnityScript.Lang.UnityBuiltins.parseFloat((string)temp);
            of[i, j] = new UnityEngine.Vector2(AsFloat(temp2), 0);
            temp = theReader.ReadLine();
            temp2 = UnityScript.Lang.UnityBuiltins.parseFloat((string)temp);
            sayac[i, j] = new UnityEngine.Vector2(AsFloat(temp2), 0);
            temp = theReader.ReadLine();
            temp2 = UnityScript.Lang.UnityBuiltins.parseFloat((string)temp);
            oy[i, j] = new UnityEngine.Vector2(AsFloat(temp2), 0);
            temp = theReader.ReadLine();
            temp2 = UnityScript.Lang.UnityBuiltins.parseFloat((string)temp);
            oh[i, j] = new UnityEngine.Vector2(AsFloat(temp2), 0);
            temp = theReader.ReadLine();
            // Optional marker tile at the cell centre, e.g. cell (3, 7) at (35, -4, 75).
            if (karolar) UnityEngine.Object.Instantiate(Karo, (new UnityEngine.Vector3(i * 10 + 5, -4, j * 10 + 5)), UnityEngine.Quaternion.identity);
        }
        theReader.Close();
    }

    public virtual void Update()
    {
        // With the grids dropped, the sayac null checks below skip all lookups, so the last loaded
        // cell values stay in use.
        if (UnityEngine.Input.GetKey("escape")) {
            od = null;
            og = null;
            of = null;
            sayac = null;
            oy = null;
            oh = null;
        }
        donusHiz = wheelOn1.rpm;
        z = transform.position.z;
        x = transform.position.x;
        // Change in velocity since the last frame, not divided by frame time, so its size depends
        // on frame rate.
        ivmex = rigidbody.velocity.x - hizx;
        ivmez = rigidbody.velocity.z - hizz;
        hizz = rigidbody.velocity.z;
        hizx = rigidbody.velocity.x;
        yon = ((transform.eulerAngles.y % 360));
        hiz = rigidbody.velocity.magnitude;
        ivmeYon = getAngleOfPointOnCircle(-AsFloat(ivmex), -AsFloat(ivmez)) * -1 - 90;
        ivme = UnityEngine.Mathf.Sqrt(AsFloat(ivmex) * AsFloat(ivmex) + AsFloat(ivmez) * AsFloat(ivmez));
        // Position truncated to a multiple of 10, then divided by 10: x = 37.5 gives 3 and x = -15
        // gives -1, so only positions from just above -10 to under 1000 index the 100x100 grids.
        i = ((int)((AsFloat(x) - AsFloat(x) % 10) / 10));
        j = ((int)((AsFloat(z) - AsFloat(z) % 10) / 10));
        // Runs before the cell check, so on the frame a car changes cell the old timestamp is
        // still compared.
        ZamanaBak();
        // The history shift reads ikayit, jkayit and yonKayit before they are overwritten below. A
        // cell with count 0 pushes nothing and is divided by 1.
        if ((ikayit != i) || (jkayit != j)) {
            KarodanKaroyaZaman = UnityEngine.Time.timeSinceLevelLoad;
            if (sayac != null) say = ((int)(sayac[i, j].x));
            if (say != 0) {
                yononceki[4] = yononceki[3];
                yononceki[3] = yononceki[2];
                yononceki[2] = yononceki[1];
                yononceki[1] = ((int)(yonKayit));
                ionceki[4] = ionceki[3];
                jonceki[4] = jonceki[3];
                ionceki[3] = ionceki[2];
                jonceki[3] = jonceki[2];
                ionceki[2] = ionceki[1];
                jonceki[2] = jonceki[1];
                ionceki[1] = ikayit;
                jonceki[1] = jkayit;
            }
            ikayit = i;
            jkayit = j;
            if (say == 0) {
                say = 1;
            }
            if (sayac != null) {
            gazKayit = og[i, j].x / say;
            donKayit = od[i, j].x / say;
            frenKayit = of[i, j].x / say;
            yonKayit = oy[i, j].x;
            hizKayit = oh[i, j].x / say;
            }
        }
        // May lie outside -180 to 180; the wrap happens where yonFark is used for don.
        yonFark = yonKayit - AsFloat(yon);
        // Steering limit shrinks with front wheel rpm: at 222.2 rpm it is 50 - 20 = 30 degrees.
        EnCokDon = 50 - AsFloat(donusHiz) / 11.11F;
        EnCokGaz = hiz * 25 * AsFloat(rgaz) + 1050 - UnityEngine.Mathf.Abs(AsFloat(yonFark)) * 3;
        // These three branches wrap yon minus ivmeYon into the range above -180 up to 180. With
        // yon 350 and ivmeYon 10 the difference is 340, which becomes 20, giving 0.3 -
        // donKayit/1000 - 0.02.
        if ((AsFloat(yon) - AsFloat(ivmeYon)) > 180) EnCokivme = 0.3F - donKayit / 1000 - UnityEngine.Mathf.Abs((AsFloat(yon) - AsFloat(ivmeYon)) - 360) / 1000;
        if (((AsFloat(yon) - AsFloat(ivmeYon)) <= 180) && ((AsFloat(yon) - AsFloat(ivmeYon)) > -180)) EnCokivme = 0.3F - donKayit / 1000 - UnityEngine.Mathf.Abs((AsFloat(yon) - AsFloat(ivmeYon))) / 1000;
        if ((AsFloat(yon) - AsFloat(ivmeYon)) <= -180) EnCokivme = 0.3F - donKayit / 1000 - UnityEngine.Mathf.Abs((AsFloat(yon) - AsFloat(ivmeYon)) + 360) / 1000;
        // Recorded throttle minus the speed surplus: gazKayit 800, rgaz 1, hiz 12 and hizKayit 10
        // give 800 - 2 = 798.
        gaz = 1 * gazKayit * AsFloat(rgaz) - ((hiz - hizKayit * AsFloat(rgaz)) * 1);
        // fren here is last frame's value. The cap to EnCokGaz applies only when gaz exceeds it
        // and either acceleration exceeds EnCokivme or the recorded steer is above a third of
        // EnCokDon.
        if (fren == null || AsFloat(fren) != 0) {
            if ((AsFloat(EnCokGaz) < AsFloat(gaz))) {
                if ((AsFloat(ivme) > AsFloat(EnCokivme)) || (donKayit > AsFloat(EnCokDon) / 3)) gaz = EnCokGaz;
            }
        }
        // Later overrides win: tilt, low speed or negative throttle set 400, the first two seconds
        // replace that with 2000 * rgaz, and the probe below then divides whatever remains.
        if (((transform.localEulerAngles.z > 2) && (transform.localEulerAngles.z < 358)) || hiz < 2 || (AsFloat(gaz) < 0)) {
            gaz = 400;
        }
        if (UnityEngine.Time.timeSinceLevelLoad < 2) {
            gaz = 2000 * AsFloat(rgaz);
        }
        // The probe runs along the car's local -x axis, starting 10 units out from the car and
        // reaching 20 units further; a hit cuts throttle to a third.
        gecici = transform.TransformPoint(-30, 0, 0);
        rayDirection = gecici - transform.position;
        gecici = transform.TransformPoint(-10, 0, 0);
        if (UnityEngine.Physics.Raycast(gecici, (UnityEngine.Vector3)rayDirection, 20)) {
            gaz = AsFloat(gaz) / 3;
        }
        gecici = transform.TransformPoint(-30, 0, 0);
        UnityEngine.Debug.DrawLine(transform.position, gecici, UnityEngine.Color.red);
        // No brake below recorded speed. Above recorded speed times rgaz the brake equals the
        // surplus over recorded speed; in between it is the recorded brake divided by 1.4.
        if ((hiz < hizKayit)) {
            fren = 0;
        } else if ((hiz > 1 * hizKayit * AsFloat(rgaz))) fren = ((hiz - hizKayit)) * 1; else fren = frenKayit / 1.4F;
        // Recorded steer plus the heading error wrapped into the range above -180 up to 180, e.g.
        // yonFark 300 adds -60.
        if (AsFloat(yonFark) > 180) don = donKayit + AsFloat(yonFark) - 360;
        if (AsFloat(yonFark) <= 180 && (AsFloat(yonFark) > -180)) don = donKayit + AsFloat(yonFark);
        if (AsFloat(yonFark) <= -180) don = donKayit + AsFloat(yonFark) + 360;
        if ((AsFloat(don) > AsFloat(EnCokDon))) don = EnCokDon;
        if ((AsFloat(don) < -AsFloat(EnCokDon))) don = -AsFloat(EnCokDon);
        // rdon is applied after the clamp, so the final angle can exceed EnCokDon by up to 10
        // percent.
        don = AsFloat(don) * AsFloat(rdon);
        if (bug) {
            UnityEngine.Debug.Log(("gaz=" + gaz + "gucK=" + gazKayit + "Encokgaz " + EnCokGaz));
            UnityEngine.Debug.Log(("yon=" + yon + "yonK=" + yonKayit));
            UnityEngine.Debug.Log(("hiz=" + hiz + "hizKayit=" + hizKayit));
            UnityEngine.Debug.Log(("ivmex=" + ivmex + "ivmez=" + ivmez));
        }
        // Throttle drives the four rear wheels, steer turns the four front wheels, and the brake
        // acts on all eight.
        wheelArka1.motorTorque = AsFloat(gaz);
        wheelArka2.motorTorque = AsFloat(gaz);
        wheelArka3.motorTorque = AsFloat(gaz);
        wheelArka4.motorTorque = AsFloat(gaz);
        wheelOn1.steerAngle = AsFloat(don);
        wheelOn2.steerAngle = AsFloat(don);
        wheelOn3.steerAngle = AsFloat(don);
        wheelOn4.steerAngle = AsFloat(don);
        wheelArka1.brakeTorque = AsFloat(fren);
        wheelArka2.brakeTorque = AsFloat(fren);
        wheelArka3.brakeTorque = AsFloat(fren);
        wheelArka4.brakeTorque = AsFloat(fren);
        wheelOn1.brakeTorque = AsFloat(fren);
        wheelOn2.brakeTorque = AsFloat(fren);
        wheelOn3.brakeTorque = AsFloat(fren);
        wheelOn4.brakeTorque = AsFloat(fren);
    }

    public virtual void ZamanaBak()
    {
        // The car keeps its y and moves to the centre of the oldest history cell. Until four
        // counted cell changes have filled slot 4, that cell is (0, 0), whose centre is (5, 5).
        if ((UnityEngine.Time.timeSinceLevelLoad - KarodanKaroyaZaman) > 5) {
            int zmove = 5 + jonceki[4] * 10;
            UnityEngine.Vector3 zKonum = transform.position;
            zKonum.z = zmove;
            transform.position = zKonum;
            int xmove = 5 + ionceki[4] * 10;
            UnityEngine.Vector3 xKonum = transform.position;
            xKonum.x = xmove;
            transform.position = xKonum;
            transform.localEulerAngles = new UnityEngine.Vector3(270, yononceki[4], 0);
            gaz = 1500;
        }
    }

    /// <summary>
    /// Returns twice the angle, at the top point of the circle about (z0, y0) through the point, to
    /// that point, in degrees. With z0 = y0 = 0 and point (1, 0): radius 1, top (0, 1), atan2(-1,
    /// 1) = -45, so the result is -90.
    /// </summary>
    public virtual float getAngleOfPointOnCircle(object x, object y)
    {
        float radious = UnityEngine.Mathf.Sqrt(UnityEngine.Mathf.Abs(AsFloat(x) - z0) * UnityEngine.Mathf.Abs(AsFloat(x) - z0) + UnityEngine.Mathf.Abs(AsFloat(y) - y0) * UnityEngine.Mathf.Abs(AsFloat(y) - y0));
        var Cx = z0;
        var Cy = y0 + radious;
        return (2 * UnityEngine.Mathf.Atan2(AsFloat(y) - Cy, AsFloat(x) - Cx)) * 180 / UnityEngine.Mathf.PI;
    }

    /// <summary>
    /// Allocates the history arrays that Start indexes.
    /// </summary>
    public virtual void Main()
    {
        ionceki = new int[6];
        jonceki = new int[6];
        yononceki = new int[6];
    }
}
