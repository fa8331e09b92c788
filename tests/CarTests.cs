/*
 * xUnit tests for the car, wheel, camera, neural-net and track-recording scripts. Each test starts
 * from Engine.Reset, plays the script on a scene object with a setup lambda, steps frames with
 * Engine.Run and then checks transforms, wheel values, Engine.Log lines or files. A frame is 0.02
 * s, the step the tests' timings assume. Tests that read or write files first call InCopy, which
 * gives them a temporary working directory holding copies of the repository's data files. Dispose
 * returns to the original directory and deletes that copy.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class CarTests : IDisposable
{
    /// <summary>
    /// This is captured when the instance is built, before any test changes directory, so Dispose
    /// can return to it.
    /// </summary>
    private readonly string home = Directory.GetCurrentDirectory();
    private string scratch;

    public CarTests()
    {
        // xUnit builds a new instance for each test, so every test starts from a reset engine. The
        // ArabaYapayZeka comment relies on this reset setting Random.seed to 1.
        Engine.Reset();
    }

    public void Dispose()
    {
        // The process leaves scratch before it is deleted, because on Windows the current working
        // directory cannot be removed.
        Directory.SetCurrentDirectory(home);
        // scratch stays null in tests that never call InCopy, so nothing is deleted for them. The
        // delete is recursive and also removes any files the scripts wrote there.
        if (scratch != null) Directory.Delete(scratch, true);
    }

    /// <summary>Copies the repository's data files to a new temporary folder and makes it the working directory.</summary>
    private void InCopy(params string[] files)
    {
        // This walks up from the test binaries to the first folder holding yol2.txt. If no
        // ancestor holds that file, Parent eventually gives null and the next root.FullName
        // throws.
        var root = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(root.FullName, "yol2.txt"))) root = root.Parent;
        scratch = Directory.CreateTempSubdirectory().FullName;
        // Each name is copied under the same relative name, and File.Copy throws if the source is
        // missing.
        foreach (string f in files) File.Copy(Path.Combine(root.FullName, f), Path.Combine(scratch, f));
        // From here on, the scripts read and write plain names such as ner.txt and weit.txt in the
        // copy, not in the repository.
        Directory.SetCurrentDirectory(scratch);
    }

    private static WheelCollider Wheel(string name, Vector3 position)
    {
        GameObject g = Scene.Body(name, position);
        return g.AddComponent<WheelCollider>();
    }

    /// <summary>Fills every WheelCollider field of the script with a wheel asset, as Play wires them.</summary>
    private static void Wheels(MonoBehaviour s)
    {
        // GetFields with no flags returns public fields only. Each public WheelCollider field,
        // such as wheelArka4 or wheelOn1, gets its own new body at the origin, named after the
        // field.
        foreach (var f in s.GetType().GetFields().Where(f => f.FieldType == typeof(WheelCollider)))
            f.SetValue(s, Wheel(f.Name, Vector3.zero));
    }

    /// <summary>A moving car, turned from the start.</summary>
    private static T Car<T>(Vector3 velocity, Vector3 euler) where T : MonoBehaviour
    {
        // A roll of 180 about z leaves transform.up pointing down. The righting tests check that
        // case later with up.y > 0.99.
        return Scene.Play<T>(s =>
        {
            s.rigidbody.velocity = velocity;
            s.transform.eulerAngles = euler;
        });
    }

    [Fact]
    public void ArabaHiz_rights_the_car_after_three_seconds_overturned_and_nudges_the_camera()
    {
        Transform cam = Scene.MainCamera();
        var s = Car<ArabaHiz>(new Vector3(10, 0, 0), new Vector3(0, 0, 180));
        // 180 frames at 0.02 s make 3.6 s, which is past the three seconds named in the test.
        Engine.Run(180);
        Assert.True(s.transform.up.y > 0.99f);
        // The positions are compared through ToString, so they need to match only as far as
        // Vector3.ToString prints.
        Assert.Equal(new Vector3(0, 1.1f, -12.5f).ToString(), cam.position.ToString());
    }

    [Fact]
    public void ArabaHizBukum_logs_the_inertia_tensor_then_the_speed_in_km_h()
    {
        Scene.MainCamera();
        Car<ArabaHizBukum>(new Vector3(10, 0, 0), Vector3.zero);
        Engine.Run(3);
        // There are four entries: the inertia tensor once, then one speed for each of the 3
        // frames. 36 is the start speed of 10 times 3.6.
        Assert.Equal(new[] { "(0.2, 0.2, 0.2)", "36", "36", "36" }, Engine.Log);
    }

    [Fact]
    public void ArabaHizF1_rights_the_car_after_three_seconds_overturned_but_not_pitched()
    {
        Scene.MainCamera();
        var s = Car<ArabaHizF1>(new Vector3(10, 0, 0), new Vector3(0, 0, 180));
        // This car is pitched 30 about x instead of rolled. With precision 1, both values are
        // rounded to one decimal, so it must still read 30.0 after 3.6 s.
        var pitched = Car<ArabaHizF1>(new Vector3(10, 0, 0), new Vector3(30, 0, 0));
        Engine.Run(180);
        Assert.True(s.transform.up.y > 0.99f);
        Assert.Equal(30f, pitched.transform.eulerAngles.x, 1);
    }

    [Fact]
    public void ArabaHizYuvarlak_nudges_the_camera_and_never_flips()
    {
        Transform cam = Scene.MainCamera();
        var s = Car<ArabaHizYuvarlak>(new Vector3(10, 0, 0), new Vector3(0, 0, 180));
        // 200 frames make 4 s, and the roll of 180 is still there to one decimal.
        Engine.Run(200);
        Assert.Equal(180f, s.transform.eulerAngles.z, 1);
        Assert.Equal(new Vector3(0, 1.1f, -12.5f).ToString(), cam.position.ToString());
    }

    [Fact]
    public void ArabaHizrakip_keeps_the_squared_speed_and_rights_the_car_overturned_but_not_pitched()
    {
        // (3, 4, 0) has a squared length of 9 + 16 = 25, the value hiz2 must hold to three
        // decimals.
        var s = Car<ArabaHizrakip>(new Vector3(3, 4, 0), new Vector3(0, 0, 180));
        var pitched = Car<ArabaHizrakip>(Vector3.zero, new Vector3(30, 0, 0));
        Engine.Run(180);
        Assert.Equal(25f, (float)s.hiz2, 3);
        Assert.True(s.transform.up.y > 0.99f);
        Assert.Equal(30f, pitched.transform.eulerAngles.x, 1);
    }

    [Fact]
    public void ArabaYapayZeka_drives_the_wheels_from_the_recorded_cell_even_after_escape()
    {
        // Random.seed 1 (Engine.Reset) draws rgaz 1.045, so gas is 900 * rgaz - (20 - 16 * rgaz); a roll of 1 degree keeps it.
        InCopy("yol2.txt");
        // karolar is switched on only in this test; the Yedek test below plays without it. The car
        // starts at (5, 0, 5) moving 20 along x with the -1 degree roll the comment above names.
        var s = Scene.Play<ArabaYapayZeka>(s => { Wheels(s); s.Karo = Engine.Asset("Karo"); s.karolar = true; s.rigidbody.velocity = new Vector3(20, 0, 0); s.transform.eulerAngles = new Vector3(0, 0, -1); }, new Vector3(5, 0, 5));
        // 150 frames make 3 s, which is 60 units of travel at the starting speed.
        Engine.Run(150);
        Assert.Equal(6, s.i);
        // With precision 1, both values are rounded to one decimal, so any torque from 937.25 to
        // just under 937.35 passes.
        Assert.Equal(937.3f, s.wheelArka4.motorTorque, 1);
        Assert.Equal(4f, s.wheelOn1.brakeTorque, 3);
        Assert.Equal(-1.011f, s.wheelOn1.steerAngle, 3);
        Assert.Equal(7, Engine.Scene.Count(g => g.name == "Karo(Clone)"));
        // Input.Hold keeps escape down for every later frame. The 30 frames after it still change
        // i from 6 to 7, which shows the script keeps running.
        Input.Hold("escape", true);
        Engine.Run(30);
        Assert.Equal(7, s.i);
        // No log line may begin with Error while escape is held.
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Error"));
    }

    [Fact]
    public void ArabaYapayZekaYedek_lays_a_tile_per_recorded_cell_and_logs_each_cell_it_enters_even_after_escape()
    {
        InCopy("yol2.txt");
        Scene.Play<ArabaYapayZekaYedek>(s => { Wheels(s); s.Karo = Engine.Asset("Karo"); s.rigidbody.velocity = new Vector3(20, 0, 0); }, new Vector3(5, 0, 5));
        Engine.Run(150);
        Assert.Equal(7, Engine.Scene.Count(g => g.name == "Karo(Clone)"));
        // There are six identical lines after 3 s and a seventh after escape, next to the seven
        // tiles already laid.
        Assert.Equal(Enumerable.Repeat("don 0yon 359say 1", 6), Engine.Log);
        Input.Hold("escape", true);
        Engine.Run(30);
        Assert.Equal(Enumerable.Repeat("don 0yon 359say 1", 7), Engine.Log);
    }

    [Fact]
    public void TekerDireksiyonGoruntu_turns_the_model_a_tenth_of_the_steering_gap()
    {
        var s = Scene.Play<TekerDireksiyonGoruntu>(s => { s.teker = Wheel("teker", Vector3.zero); s.teker.steerAngle = 30; });
        Engine.Run(1);
        // One frame turns the model a tenth of the gap between the wheel's 30 and its own start
        // yaw of 0, which gives 3 degrees.
        Assert.Equal(3f, s.transform.eulerAngles.y, 3);
        Assert.Equal(new[] { "0" }, Engine.Log);
    }

    [Fact]
    public void TekerRakip_sets_grip_and_suspension_on_its_wheel()
    {
        // The setup puts the WheelCollider on the script's own object, and the test reads it back
        // with GetComponent.
        var s = Scene.Play<TekerRakip>(s => s.gameObject.AddComponent<WheelCollider>());
        Engine.Run(1);
        var w = s.GetComponent<WheelCollider>();
        // The tuples check both stiffness values in one exact comparison.
        Assert.Equal((0.05f, 0.015f), (w.forwardFriction.stiffness, w.sidewaysFriction.stiffness));
        Assert.Equal((10000f, 100f), (w.suspensionSpring.spring, w.suspensionSpring.damper));
    }

    [Fact]
    public void RollBar_pushes_up_at_the_grounded_wheel()
    {
        // The ground lies under WheelL at x = -1 and is added to the scene. WheelR at x = 1 has
        // nothing under it.
        GameObject ground = Scene.Body("ground", new Vector3(-1, -0.6f, 0));
        Engine.Add(ground);
        var s = Scene.Play<RollBar>(s => { s.WheelL = Wheel("WheelL", new Vector3(-1, 0, 0)); s.WheelR = Wheel("WheelR", new Vector3(1, 0, 0)); });
        Engine.Run(1);
        // Precision 0 rounds both values to whole numbers, so an upward speed that rounds to 233
        // passes.
        Assert.Equal(233.3f, s.rigidbody.velocity.y, 0);
    }

    [Fact]
    public void ibre_points_the_needle_and_reddens_with_speed()
    {
        // The speedometer reads a separate body moving 5 along x. The script's own object is the
        // needle.
        var s = Scene.Play<ibre>(s => { s.araba = Scene.Body("araba").rigidbody; s.araba.velocity = new Vector3(5, 0, 0); });
        Engine.Run(1);
        // 18 is 5 times 3.6. The angles are compared as printed strings.
        Assert.Equal(new Vector3(18, 90, 0).ToString(), s.transform.localEulerAngles.ToString());
        Assert.Equal(0.5f, s.renderer.material.color.r, 3);
    }

    [Fact]
    public void SmoothFollow_settles_behind_and_above_the_target()
    {
        // The follower starts at (0, 0, -30), thirty behind its target at the origin.
        var s = Scene.Play<SmoothFollow>(s => s.target = Scene.Add("target", Vector3.zero).transform, new Vector3(0, 0, -30));
        Engine.Run(250);
        // After 250 frames (5 s) it rests 10 behind and 5 above the target.
        Assert.Equal(new Vector3(0, 5, -10).ToString(), s.transform.position.ToString());
        // The pitch is atan(5 / 10) = 26.57 degrees, looking down at the target from 5 up and 10
        // back.
        Assert.Equal(26.6f, s.transform.eulerAngles.x, 1);
    }

    [Fact]
    public void SmoothLookAt_eases_round_to_face_the_target()
    {
        var s = Scene.Play<SmoothLookAt>(s => s.target = Scene.Add("target", new Vector3(10, 0, 0)).transform);
        Engine.Run(1);
        // After one frame the yaw lies strictly between start and goal, which shows an eased turn
        // rather than a jump.
        Assert.InRange(s.transform.eulerAngles.y, 1f, 89f);
        Engine.Run(99);
        // From the origin, a target at (10, 0, 0) lies at yaw 90. After 100 frames in all, the yaw
        // reaches it to the nearest degree.
        Assert.Equal(90f, s.transform.eulerAngles.y, 0);
    }

    [Fact]
    public void sinirKayit_records_19_lines_a_frame_until_escape()
    {
        // No files are copied; InCopy only provides a fresh, empty working directory for ner.txt.
        InCopy();
        Scene.Play<sinirKayit>(s =>
        {
            s.rakip1 = Scene.Body("rakip1", new Vector3(10, 0, 0));
            s.rakip2 = Scene.Body("rakip2", new Vector3(0, 0, 10));
            // One body at the origin serves as rakip3 to rakip6.
            s.rakip3 = s.rakip4 = s.rakip5 = s.rakip6 = Scene.Body("rakip3");
            s.wheelcik = Wheel("wheelcik", Vector3.zero);
            s.wheelcik.motorTorque = 1000;
        });
        Engine.Run(3);
        Input.Hold("escape", true);
        // Two frames with escape held add nothing to the file after the three recorded frames.
        Engine.Run(2);
        string[] lines = File.ReadAllLines("ner.txt");
        // That makes 58 lines: the first line, then 19 for each of the 3 recorded frames.
        Assert.Equal(1 + 3 * 19, lines.Length);
        Assert.Equal(new[] { "a", "-10", "0" }, lines.Take(3));
        Assert.Equal(new[] { "0", "-10", "0" }, lines.Skip(7).Take(3));
        // lines[19] closes the first frame's 19 lines with the wheel's motor torque of 1000.
        Assert.Equal("1000", lines[19]);
    }

    [Fact]
    public void sinir_learns_from_the_samples_keeps_the_earlier_inputs_and_writes_its_weights_on_escape()
    {
        // The copied weit.txt holds a line "a" and then 44 lines of 0.2, which is what the check
        // below expects back unchanged.
        InCopy("ner.txt", "weit.txt");
        var s = Scene.Play<sinir>();
        // Escape before the first learning step leaves the weights as they were.
        Input.Hold("escape", true);
        Engine.Run(1);
        // Escape is released so that the learning run below is not stopped.
        Input.Hold("escape", false);
        Assert.DoesNotContain(Engine.Log, l => l.Contains(" neu "));
        Assert.Equal(new[] { "a" }.Concat(Enumerable.Repeat("0.2", 44)), File.ReadAllLines("weit.txt"));
        Engine.Run(100);
        // The first number of the first " neu " line is the starting error, and hata must finish
        // below it.
        float first = float.Parse(Engine.Log.First(l => l.Contains(" neu ")).Split(' ')[0]);
        // All 100 samples are read: a new input reaches x1 at the next shift, and x2 keeps the one before.
        s.girdix[1] = 5f;
        // The loop steps at most 200 single frames. object.Equals matches only a float 5, boxed or
        // not, so a value of another type would not end the loop.
        for (int f = 0; f < 200 && !Equals(s.x1[1], 5f); f++) Engine.Step();
        Assert.Equal(-10f, s.x2[1]);
        Assert.InRange((float)s.toplam0[19], -1f, 1f);
        Input.Hold("escape", true);
        Engine.Run(1);
        string[] lines = File.ReadAllLines("weit.txt");
        // After escape, the file is written again: still 45 lines, the first starting with a
        // followed by a digit, and at least one weight moved off 0.2.
        Assert.Equal(45, lines.Length);
        Assert.True((float)s.hata < first);
        Assert.Matches(@"^a\d", lines[0]);
        Assert.Contains(lines.Skip(1), w => w != "0.2");
    }

    [Fact]
    public void neuArabayaKoncak_turns_the_net_output_into_motor_torque()
    {
        InCopy("weit.txt");
        var s = Scene.Play<neuArabayaKoncak>(s =>
        {
            // All six rakip fields point at one body 10 behind on x.
            s.rakip1 = s.rakip2 = s.rakip3 = s.rakip4 = s.rakip5 = s.rakip6 = Scene.Body("rakip", new Vector3(-10, 0, 0));
            s.wheelcik = Wheel("wheelcik", Vector3.zero);
        });
        Engine.Run(5);
        // Weights 0.2: the three x links give neuron 18 36, its link to itself 43.2; each later link passes on a fifth, 2 * 43.2 / 125.
        Assert.Equal(0.6912f, s.wheelcik.motorTorque, 4);
        // Netice is cast to float and must equal the torque exactly.
        Assert.Equal((float)s.Netice, s.wheelcik.motorTorque);
        Assert.InRange((float)s.toplam[19], -1f, 1f);
    }

    [Fact]
    public void PistBilgisiBirlestir_merges_two_recordings_and_removes_itself()
    {
        InCopy("birlestir1.txt", "birlestir2.txt");
        Scene.Play<PistBilgisiBirlestir>();
        Engine.Run(1);
        string[] lines = File.ReadAllLines("birlestirSon.txt");
        // That makes 64 lines: the first line, then 7 records of 9 lines, each record ending in
        // ----.
        Assert.Equal(1 + 7 * 9, lines.Length);
        // Gas 800 + 1000, count 1 + 1, headings 354 and 4 meet at 359 (not at their plain mean 179).
        Assert.Equal(new[] { "a", "0", "0", "0", "1800", "0", "2", "359", "32", "----" }, lines.Take(10));
        // An empty scene shows that the script's object destroyed itself after merging in one
        // frame.
        Assert.Empty(Engine.Scene);
    }
}
