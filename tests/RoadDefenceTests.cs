/*
 * Drives each game script through a stubbed engine and checks what it leaves behind: money, static
 * counters, spawned clones, positions, GUI text and level loads. Each test builds its object with
 * Scene.Play, advances frames with Engine.Run and then asserts. The Genel statics are shared by
 * every script, so the constructor puts them back before each test. Frames are 0.02 s at the
 * default time scale, so 50 frames make one second; most expected numbers below are worked from
 * that.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoadDefenceTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this resets the engine and the static Genel
    /// fields before each one. Without it, money and counters from one test would carry into the
    /// next.
    /// </summary>
    public RoadDefenceTests()
    {
        Engine.Reset();
        // The 700 is the base for the money checks, for example 640 after a 60 cost and 702 after
        // a kill paying 2.
        Genel.para = 700;
        Genel.HasarSayac = 0;
        Genel.YolcuSayac = 0;
        Genel.YolcuCan = 50;
        Genel.HasarZaman = null;
    }

    /// <summary>
    /// Reads the position of the object found under that name, which for clones is the prefab name
    /// plus "(Clone)".
    /// </summary>
    private static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

    /// <summary>
    /// Returns an asset outside the scene, so only the clones the script makes from it are found by
    /// name.
    /// </summary>
    private static GameObject T(int i) { return Engine.Asset("target" + i); }

    /// <summary>Plays the script with the pointer resting on it and the left button going down.</summary>
    private static S Clicked<S>(Action<S> setup) where S : MonoBehaviour
    {
        S s = Scene.Play(setup);
        Input.pointerObject = s.gameObject;
        Input.Hold("mouse 0", true);
        // One frame lets the script's update see the pointer and the held button before the caller
        // asserts.
        Engine.Run(1);
        return s;
    }

    [Fact]
    public void Genel_locks_the_cursor_shows_the_money_and_quits_on_escape()
    {
        var s = Scene.Play<Genel>(s => s.fareYok = true);
        // Two frames, so that both the cursor lock and the money read back into paracik have been
        // applied.
        Engine.Run(2);
        Assert.True(Screen.lockCursor);
        Assert.Equal(700, s.paracik);
        Input.Hold("escape", true);
        Engine.Run(1);
        Assert.True(Application.quit);
    }

    [Fact]
    public void guiDavasi_para_button_logs_the_click_and_the_label_shows_the_tooltip()
    {
        Scene.Play<guiDavasi>();
        // This point is on the button; the point set further down is over the control whose
        // tooltip the label then shows.
        Input.mousePosition = new Vector3(50, 580, 0);
        Input.Hold("mouse 0", true);
        Engine.Run(1);
        Assert.Contains("You clicked the button!", Engine.Log);
        Assert.Equal("para 700", GUI.drawn[0].text);
        Input.mousePosition = new Vector3(50, 190, 0);
        Engine.Run(1);
        Assert.Equal("ba ba ba ba", GUI.drawn.Last().text);
    }

    [Fact]
    public void yolcuUretme_makes_30_passengers_a_step_apart_at_10_s()
    {
        Scene.Play<yolcuUretme>(s => s.yolcu = Engine.Asset("yolcu").transform);
        // 500 frames are exactly 10 s, and no passenger exists yet.
        Engine.Run(500);
        Assert.Equal(0, Scene.All("yolcu(Clone)").Length);
        Engine.Run(1);
        // One more frame passes 10 s and all 30 appear at once.
        Assert.Equal(30, Scene.All("yolcu(Clone)").Length);
        Assert.Equal(30, Genel.YolcuSayac);
        // 10.02 is the clock after 501 frames of 0.02 s.
        Assert.Equal(10.02f, (float)Genel.HasarZaman, 3);
        Assert.Equal(new Vector3(900, 300, 0), Engine.Scene.Last().transform.position);
    }

    [Fact]
    public void yolcuYolundaGerek_walks_60_a_second_and_goes_at_the_ninth_waypoint()
    {
        Genel.HasarZaman = 0f;
        Transform end = Scene.Body("end", new Vector3(0, 0, 100)).transform;
        var s = Scene.Play<yolcuYolundaGerek>(s =>
        {
            s.GetComponent<Collider>().isTrigger = true;
            // Every target points at the same far body so the walk runs straight along z through
            // the w1 to w9 markers.
            s.target = s.target1 = s.target2 = s.target3 = s.target4 = s.target5 = s.target6 = s.target7 = s.target8 = end;
        });
        for (int i = 1; i <= 9; i++) Scene.Add("w" + i, new Vector3(0, 0, 10 * i));
        Engine.Run(50);
        // 50 frames at 60 a second give z 60.
        Assert.Equal(60f, s.transform.position.z, 1);
        Engine.Run(100);
        // After 150 frames in all (3 s) the walk would pass z 90, the ninth marker at 10 × 9, and
        // the passenger is gone with the counter down from 0 to -1.
        Assert.False(s.gameObject);
        Assert.Equal(-1, Genel.YolcuSayac);
    }

    [Fact]
    public void YolcuHasarGor_killed_pays_2_and_counts_a_passenger_less()
    {
        Genel.HasarZaman = 0f;
        var s = Scene.Play<YolcuHasarGor>();
        Engine.Run(1);
        s.gameObject.SendMessage("ApplyDamage", 100f);
        Engine.Run(1);
        Assert.False(s.gameObject);
        Assert.Equal(702, Genel.para);
        Assert.Equal(-1, Genel.YolcuSayac);
    }

    [Fact]
    public void YolcuHasarGor_hits_add_up_and_heal_2_a_second()
    {
        var s = Scene.Play<YolcuHasarGor>();
        Engine.Run(1);
        s.gameObject.SendMessage("ApplyDamage", 30f);
        Engine.Run(25);
        // 21 = 50 − 30 + 2 × 0.5, the 25 frames being half a second; the second 30-point hit then
        // takes it below zero.
        Assert.Equal(21f, Convert.ToSingle(s.hitPoints), 2);
        s.gameObject.SendMessage("ApplyDamage", 30f);
        Engine.Run(1);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void MouseDeneme_click_at_seviye_2_pays_60_and_stacks_targets_2_apart()
    {
        var s = Clicked<MouseDeneme>(s => { s.seviye = 2; s.target1 = T(1); s.target2 = T(2); s.target3 = T(3); s.target4 = T(4); s.target5 = T(5); });
        // 700 − 60 = 640.
        Assert.Equal(640, Genel.para);
        // The fifth target 2 apart lands at y 5 × 2 = 10.
        Assert.Equal(10f, At("target5(Clone)").y, 3);
        // A red channel other than 1 shows the renderer was tinted by the click.
        Assert.NotEqual(1f, s.renderer.material.color.r);
    }

    [Fact]
    public void MouseSecme1_click_at_seviye_2_pays_60_and_stacks_targets_a_third_of_10_apart()
    {
        var s = Clicked<MouseSecme1>(s => { s.seviye = 2; s.target1 = T(1); s.target2 = T(2); s.target3 = T(3); s.target4 = T(4); s.target5 = T(5); });
        Assert.Equal(640, Genel.para);
        // Five steps of 10/3 give 50/3.
        Assert.Equal(50f / 3, At("target5(Clone)").y, 3);
        Assert.NotEqual(1f, s.renderer.material.color.r);
    }

    [Fact]
    public void MouseSecme2_click_at_seviye_2_pays_60_and_puts_the_targets_on_it()
    {
        var s = Clicked<MouseSecme2>(s => { s.seviye = 2; s.target1 = T(1); s.target2 = T(2); s.target3 = T(3); s.target4 = T(4); s.target5 = T(5); });
        Assert.Equal(640, Genel.para);
        Assert.Equal(0f, At("target5(Clone)").y, 3);
        Assert.NotEqual(1f, s.renderer.material.color.r);
    }

    [Fact]
    public void KureCogaltmaOyunu_hovered_rises_and_makes_five_targets_a_frame()
    {
        GameObject t = Engine.Asset("t");
        var s = Scene.Play<KureCogaltmaOyunu>(s => s.target1 = s.target2 = s.target3 = s.target4 = s.target5 = t);
        Input.pointerObject = s.gameObject;
        Engine.Run(3);
        // Five clones each frame for three frames make 15.
        Assert.Equal(15, Scene.All("t(Clone)").Length);
        Assert.True(s.transform.position.y > 0);
        Assert.NotEqual(1f, s.renderer.material.color.r);
    }

    [Fact]
    public void DusmanHareket_turns_to_the_nearest_passenger_and_fires_once_in_3_s()
    {
        // The passenger at distance 20 is nearer than the one at 40, so the enemy turns to +x, a
        // yaw of 90.
        Scene.Add("a", new Vector3(20, 0, 0), "yolcu");
        Scene.Add("b", new Vector3(0, 0, 40), "yolcu");
        var s = Scene.Play<DusmanHareket>(s => { s.fze = Engine.Asset("fze"); s.target = Engine.Asset("target").transform; });
        // 150 frames are exactly 3 s, which leaves room for one shot only.
        Engine.Run(150);
        Assert.Equal(90f, s.transform.eulerAngles.y, 2);
        Assert.Equal(1, Scene.All("fze(Clone)").Length);
    }

    [Fact]
    public void DusmanHareket_waits_quietly_with_no_passenger()
    {
        Scene.Play<DusmanHareket>(s => s.fze = Engine.Asset("fze"));
        Engine.Run(5);
        Assert.Empty(Engine.Log);
        Assert.Empty(Scene.All("fze(Clone)"));
    }

    [Fact]
    public void DusmanFuzeAt_fires_in_bursts_and_notes_an_attack()
    {
        // Random.seed 1 (Engine.Reset): rast 0.746, a burst each 2.746 s.
        var s = Scene.Play<DusmanFuzeAt>(s => s.fze = Engine.Asset("fze"));
        Engine.Run(100);
        Assert.Equal(5, Scene.All("fze(Clone)").Length);
        // A clone is expected 3 units ahead on z of the firing object at the origin.
        Assert.Equal(new Vector3(0, 0, 3), At("fze(Clone)"));
        Engine.Run(150);
        // By 250 frames (5 s) a second burst of five has been made.
        Assert.Equal(10, Scene.All("fze(Clone)").Length);
        s.gameObject.SendMessage("Saldr");
        Assert.Equal(1, s.saldrsammi);
    }

    [Fact]
    public void fzetakip_flies_to_its_target_at_60_a_second()
    {
        var s = Scene.Play<fzetakip>(s => s.target = Scene.Body("target", new Vector3(0, 0, 100)).transform);
        Engine.Run(50);
        Assert.Equal(60f, s.transform.position.z, 2);
    }

    [Fact]
    public void fzetakip_donence_turns_back_each_second_at_0_018_s_frames()
    {
        Time.timeScale = 0.9f; // frames of 0.018 s: none lands in the hundredth after 2 s
        var s = Scene.Play<fzetakip>(s => { s.donence = 1; s.target = Scene.Body("target", new Vector3(0, 0, 100)).transform; });
        Engine.Run(120);
        // 120 frames of 0.018 s are 2.16 s.
        Assert.Equal(1, s.yon);
        Assert.Equal(10.8f, s.transform.position.z, 2);
    }

    [Fact]
    public void takipdegistirme_sends_fzetakip_to_the_other_target()
    {
        Transform first = Scene.Body("first").transform;
        var s = Scene.Play<takipdegistirme>(s =>
        {
            s.gameObject.AddComponent<fzetakip>().target = first;
            s.switchToTarget = Scene.Body("other", new Vector3(100, 0, 0)).transform;
        });
        Engine.Run(50);
        // ilkTarget keeps the target fzetakip had before the switch.
        Assert.Equal(first, s.ilkTarget);
        // After the switch it flies along x at 60 a second, so 50 frames give x 60.
        Assert.Equal(60f, s.transform.position.x, 2);
    }

    [Fact]
    public void TimedObjectDestructor_destroys_its_object_after_a_second()
    {
        var s = Scene.Play<TimedObjectDestructor>();
        Engine.Run(49);
        // 49 frames are 0.98 s, still short of the second.
        Assert.True(s.gameObject);
        Engine.Run(1);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void takip_faces_its_target()
    {
        GameObject target = Scene.Body("target", new Vector3(10, 0, 0));
        var s = Scene.Play<takip>(s => s.target = target.transform);
        Engine.Run(1);
        // A target on +x gives a yaw of 90.
        Assert.Equal(90f, s.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void roket_hits_the_wall_explodes_there_and_goes()
    {
        var s = Scene.Play<roket>(s => s.explosionPrefab = Engine.Asset("boom").transform);
        Scene.Add("wall", new Vector3(0, 0, 20)).transform.localScale = new Vector3(10, 10, 10);
        Engine.Run(60);
        Assert.False(s.gameObject);
        // The window is centred on z 15, the wall's centre of 20 less half its scale of 10.
        Assert.InRange(At("boom(Clone)").z, 14.5f, 15.5f);
    }

    [Fact]
    public void PatladaCatla_hurts_by_distance_and_goes_after_a_second()
    {
        HasarGor h = Scene.Add("h", new Vector3(1, 0, 0)).AddComponent<HasarGor>();
        var s = Scene.Play<PatladaCatla>();
        Engine.Run(1);
        // The damaged object sits at distance 1 from the blast.
        Assert.Equal(10f, h.hitPoints, 3);
        Engine.Run(49);
        Assert.True(s.gameObject);
        Engine.Run(1);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void HasarGor_killed_starts_its_emitter_and_goes()
    {
        // The emitter starts off, so a true emit later can only come from the kill.
        var s = Scene.Play<HasarGor>(s => s.gameObject.AddComponent<ParticleEmitter>().emit = false);
        s.gameObject.SendMessage("ApplyDamage", 150f);
        Engine.Run(1);
        Assert.True(s.GetComponent<ParticleEmitter>().emit);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void AdamHasarGor_shows_its_hit_points_and_loads_level_3_when_killed()
    {
        var s = Scene.Play<AdamHasarGor>();
        s.gameObject.SendMessage("ApplyDamage", 30f);
        Engine.Run(1);
        // 100 − 30 = 70 is the only text drawn that frame.
        Assert.Equal("70", GUI.drawn.Single().text);
        s.gameObject.SendMessage("ApplyDamage", 100f);
        Engine.Run(1);
        Assert.Equal(3, Application.loadedLevel);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void levelSec_killed_loads_its_level_and_goes()
    {
        var s = Scene.Play<levelSec>(s => s.level = 2);
        s.gameObject.SendMessage("ApplyDamage", 100f);
        // The level loads as soon as the message is handled, before any frame runs; the object
        // itself goes only on the next frame.
        Assert.Equal(2, Application.loadedLevel);
        Engine.Run(1);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void YuruyenDusmanTakip_walks_to_a_passenger()
    {
        Scene.Add("y", new Vector3(0, 0, 10), "yolcu");
        var s = Scene.Play<YuruyenDusmanTakip>(s => s.speed = 5);
        Engine.Run(50);
        // A speed of 5 over 50 frames (1 s) moves it 5 toward the passenger at z 10.
        Assert.Equal(5f, s.transform.position.z, 2);
    }

    [Fact]
    public void kureAt_throws_spheres_only_in_the_first_tenth_of_every_two_seconds()
    {
        Scene.Play<kureAt>(s => s.fze = Engine.Asset("fze"));
        // 90 frames reach 1.8 s; the next 20 cover the window from 2.0 s to 2.1 s.
        Engine.Run(90);
        int first = Scene.All("fze(Clone)").Length;
        Engine.Run(20);
        // The first tenth of a second is five frames; the 4 to 6 range allows for the frame that
        // falls on an edge.
        Assert.InRange(first, 4, 6);
        Assert.InRange(Scene.All("fze(Clone)").Length - first, 4, 6);
    }

    [Fact]
    public void ucanKure_rises_by_its_speed_each_frame()
    {
        var s = Scene.Play<ucanKure>(s => s.kurespeed = 0.1f);
        Engine.Run(10);
        // Ten frames of 0.1 make y 1.
        Assert.Equal(1f, s.transform.position.y, 3);
    }
}
