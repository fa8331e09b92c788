/*
 * Tests for the marble game's scripts. These scripts share money, health, round, counters and
 * flags through static fields of GenelGravity and yolcuUretmeGravity. Each test plays scripts on
 * scene objects, often drops them onto a floor 0.6 below, steps frames at 0.02 s and checks those
 * statics, spawned clones, scale, drag or destruction. Where the outcome rests on random draws,
 * the test fixes Random.seed first, and the comments beside it give the draws that decide the
 * case.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public partial class GravityTests
{
    public GravityTests()
    {
        // Static fields outlive the test before, so each one is set back here alongside
        // Engine.Reset.
        Engine.Reset();
        GenelGravity.para = 110;
        GenelGravity.Health = 100;
        GenelGravity.Tur = 0;
        GenelGravity.YolcuSayac = 0;
        GenelGravity.Pausemu = false;
        GenelGravity.elektrik = false;
        GenelGravity.yapisik = 0;
        GenelGravity.Transformlar = 0;
        yolcuUretmeGravity.bombaYok = false;
    }


    [Fact]
    public void GenelGravity_Escape_makes_the_pause_menu_its_child()
    {
        var manager = Scene.Play<GenelGravity>(s => { s.PauseMenu = Engine.Asset("PauseMenu"); s.Gameover = Engine.Asset("Gameover"); });
        Engine.Run(50);
        Assert.Equal(0, Scene.All("PauseMenu(Clone)").Length);
        Input.Hold("escape", true);
        // Holding escape for 5 frames yields a single menu, not one per frame.
        Engine.Run(5);
        Assert.True(GenelGravity.Pausemu);
        Assert.Equal(1, Scene.All("PauseMenu(Clone)").Length);
        // The menu is parented under the GenelGravity object itself.
        Assert.Equal(manager.transform, GameObject.Find("PauseMenu(Clone)").transform.parent);
    }

    [Fact]
    public void GenelGravity_with_no_health_loads_level_0_after_two_seconds()
    {
        GenelGravity.Health = 0;
        Scene.Play<GenelGravity>(s => { s.PauseMenu = Engine.Asset("PauseMenu"); s.Gameover = Engine.Asset("Gameover"); });
        Engine.Run(100);
        Assert.Single(Scene.All("Gameover(Clone)"));
        Assert.False(Engine.Ended);
        // After 100 frames (2 s), Gameover shows but the run has not ended. Ten more frames end
        // it, with LoadLevel(0) logged and the scene emptied.
        Engine.Run(10);
        Assert.True(Engine.Ended);
        Assert.Contains("Application.LoadLevel(0)", Engine.Log);
        Assert.Empty(Engine.Scene);
    }

    [Fact]
    public void DusenSisen_shrinks_a_swollen_marble_to_one_and_a_half_in_five_seconds()
    {
        var s = Scene.Play<DusenSisen>(s => s.transform.localScale = new Vector3(2, 2, 2));
        // 250 frames (5 s) bring the scale on x from 2 down to 1.5.
        Engine.Run(250);
        Assert.Equal(1.5f, s.transform.localScale.x, 3);
    }

    [Fact]
    public void RenkDegis_tints_the_marble()
    {
        var s = Scene.Play<RenkDegis>();
        Engine.Run(1);
        Color c = s.renderer.material.color;
        // Only rgb is compared, so a change in alpha alone would not pass.
        Assert.NotEqual((1f, 1f, 1f), (c.r, c.g, c.b));
    }

    [Fact]
    public void Dusen_hit_at_relative_speed_10_adds_51_damage()
    {
        var s = Scene.Play<Dusen>(s => s.rigidbody.velocity = new Vector3(0, -10, 0));
        Scene.Add("floor", new Vector3(0, -0.6f, 0));
        // It falls at 10 onto a floor 0.6 below, and three frames are enough for one hit.
        Engine.Run(3);
        Assert.Equal(51, s.carpmaHasar);
        Assert.Equal(1, s.carpmaSayisi);
    }

    [Fact]
    public void YapiskanDusen_sticks_on_a_hit_at_its_own_speed()
    {
        // Yapismaihtimali 1 with Carpma true makes sticking certain on the first hit.
        var s = Scene.Play<YapiskanDusen>(s => { s.Carpma = true; s.Yapismaihtimali = 1; s.rigidbody.velocity = new Vector3(0, -5, 0); });
        Scene.Add("floor", new Vector3(0, -0.6f, 0));
        Engine.Run(3);
        Assert.True(s.rigidbody.isKinematic);
        Assert.Equal(1, GenelGravity.yapisik);
    }

    [Fact]
    public void AlanaGirinceParaAlGravity_takes_its_price_once_or_goes_when_money_is_short()
    {
        var zone = Scene.Play<AlanaGirinceParaAlGravity>(s => s.GetComponent<Collider>().isTrigger = true);
        Scene.Add("piece", Vector3.zero);
        Engine.Run(2);
        // The zone is a trigger and the piece starts inside it, so 110 − 90 = 20 is taken once.
        Assert.Equal(90, GenelGravity.para);
        Assert.Equal(1, zone.girdimmi);
        GenelGravity.para = 5; // a paid zone stays when the piece comes back with money short
        zone.transform.position = new Vector3(10, 0, 0);
        Engine.Run(1);
        zone.transform.position = Vector3.zero;
        // Moving the zone away and back makes the piece leave and enter it again.
        Engine.Run(1);
        // A destroyed Unity object converts to false, so True means the zone still exists.
        Assert.True(zone.gameObject);

        Engine.Reset();
        // A second case in a fresh engine: 15 is below the 20 taken above.
        GenelGravity.para = 15;
        // timeScale is 0.5 before the zone plays, and the check below expects 1 afterwards.
        Time.timeScale = 0.5f;
        zone = Scene.Play<AlanaGirinceParaAlGravity>(s => s.GetComponent<Collider>().isTrigger = true);
        Scene.Add("piece", Vector3.zero);
        Engine.Run(4);
        // With money short, the zone removes itself, takes nothing and leaves timeScale at 1.
        Assert.False(zone.gameObject);
        Assert.Equal(15, GenelGravity.para);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ElektrikYukluit_repels_marbles_only_while_the_flag_is_on()
    {
        Scene.Play<ElektrikYukluit>();
        Scene.Add("a", new Vector3(0, -40, 0));
        // b and c carry the Dusen tag and sit on either side at x = ±5.
        GameObject b = Scene.Add("b", new Vector3(5, 5, 0), "Dusen"), c = Scene.Add("c", new Vector3(-5, 5, 0), "Dusen");
        Engine.Run(10);
        // With the flag off, b's x stays exactly 5 after 10 frames.
        Assert.Equal(5f, b.transform.position.x);
        GenelGravity.elektrik = true;
        Engine.Run(10);
        Assert.True(b.transform.position.x > 5);
        // With the flag on, b moves further right and c further left, away from each other.
        Assert.True(c.transform.position.x < -5);
    }

    [Fact]
    public void yolcuUretmeGravity_sends_a_wave_of_the_last_kind_at_10_s_then_adds_life_and_a_round()
    {
        Scene.Play<yolcuUretmeGravity>(s => { s.resim8 = Engine.Asset("resim8"); s.yolcu7 = Engine.Asset("yolcu7").transform; });
        // 510 frames make 10.2 s, just past the 10 s wave time.
        Engine.Run(510);
        Assert.Equal(40, Scene.All("yolcu7(Clone)").Length);
        Assert.Equal(1, Scene.All("resim8(Clone)").Length);
        Assert.Equal(10, GenelGravity.TurZamani);
        Assert.Equal(0, GenelGravity.Tur);
        // Six more seconds give round 1 and health of 100 + 10.
        Engine.Run(300);
        Assert.Equal(1, GenelGravity.Tur);
        Assert.Equal(110, GenelGravity.Health);
    }

    [Fact]
    public void yolcuUretmeGravity_sends_one_kind_a_round_from_round_8()
    {
        GenelGravity.Tur = 8; // seed 1: the first draw (0.249) is under ihtimal1 and in [ihtimal2, ihtimal3)
        Scene.Play<yolcuUretmeGravity>(s => { s.resim2 = Engine.Asset("resim2"); s.resim4 = Engine.Asset("resim4"); s.yolcu1 = Engine.Asset("yolcu1").transform; s.yolcu3 = Engine.Asset("yolcu3").transform; });
        Engine.Run(510);
        Assert.Equal(5, Scene.All("yolcu1(Clone)").Length);
        Assert.Equal(0, Scene.All("yolcu3(Clone)").Length);
    }

    [Fact]
    public void yolcuUretmeGravity2_counts_the_marbles_it_makes_four_per_yolcu3()
    {
        // Seed 1: the first draw (0.249) falls in [ihtimal2, ihtimal3): yolcu3 only, its marbles sent down at 200.
        GameObject three = Engine.Asset("yolcu3");
        // The body becomes a child of the yolcu3 asset, so each clone carries it.
        Scene.Body("marble").transform.parent = three.transform;
        Scene.Play<yolcuUretmeGravity2>(s => { s.yolcu1 = Engine.Asset("yolcu1").transform; s.yolcu3 = three.transform; });
        Engine.Run(150);
        GameObject[] threes = Scene.All("yolcu3(Clone)");
        Assert.Equal(0, Scene.All("yolcu1(Clone)").Length);
        Assert.True(threes.Length > 0);
        // YolcuSayac must be four times the number of yolcu3 clones, however many there are after
        // 3 s.
        Assert.Equal(4 * threes.Length, GenelGravity.YolcuSayac);
        // GetComponentInChildren looks at each clone and its children, and the first Rigidbody
        // found must fall at exactly 200.
        Assert.All(threes, g => Assert.Equal(-200f, ((Rigidbody)g.GetComponentInChildren(typeof(Rigidbody))).velocity.y));
    }

    [Fact]
    public void Dusen_bomb_explodes_once_three_rounds_after_it_was_made()
    {
        Random.seed = 7; // seed 7: bombaihtimal (the fourth draw) is below 0.08, a bomb
        var s = Scene.Play<Dusen>(s => s.explosionPrefab = Engine.Asset("explosionPrefab").transform);
        Engine.Run(50);
        // Within 50 frames, the marble is marked as a bomb.
        Assert.True(s.bombami);
        GenelGravity.Tur = 3;
        // With Tur set to 3, it swells past scale 5 within 4 s. Within 0.8 s more it has gone,
        // with a single explosion and YolcuSayac left at 0.
        Engine.Run(200);
        Assert.True(s.transform.localScale.x > 5);
        Engine.Run(40);
        Assert.False(s.gameObject);
        Assert.Equal(1, Scene.All("explosionPrefab(Clone)").Length);
        Assert.Equal(0, GenelGravity.YolcuSayac);
    }

    [Fact]
    public void DusenKipirdak_falls_out_for_a_life_and_counts_hits()
    {
        // One marble starts at y -200 and falls out; the other hits the floor at speed 10.
        var low = Scene.Play<DusenKipirdak>(position: new Vector3(0, -200, 0));
        var hit = Scene.Play<DusenKipirdak>(s => s.rigidbody.velocity = new Vector3(0, -10, 0));
        Scene.Add("floor", new Vector3(0, -0.6f, 0));
        Engine.Run(3);
        Assert.False(low.gameObject);
        // Health is 100 − 1 = 99 for the one that fell out.
        Assert.Equal(99, GenelGravity.Health);
        // carpmaSayisi is 51 after that hit, the same figure as Dusen's damage at speed 10.
        Assert.Equal(51, hit.carpmaSayisi);
    }

    [Fact]
    public void DusenKipirdakAraParca_spans_its_two_marbles_and_goes_with_them()
    {
        GameObject m1 = Scene.Add("m1", Vector3.zero), m2 = Scene.Add("m2", new Vector3(10, 0, 0));
        var s = Scene.Play<DusenKipirdakAraParca>(s => { s.Misket1 = m1.transform; s.Misket2 = m2.transform; });
        Engine.Run(2);
        // The piece sits midway between (0, 0, 0) and (10, 0, 0) and is scaled 10 on z, the
        // distance between them.
        Assert.Equal(new Vector3(5, 0, 0), s.transform.position);
        Assert.Equal(10f, s.transform.localScale.z);
        // Object is UnityEngine.Object here, because System is not imported.
        Object.Destroy(m1);
        Object.Destroy(m2);
        Engine.Run(2);
        // Two frames after both marbles are destroyed, the piece has gone too.
        Assert.False(s.gameObject);
    }

    [Fact]
    public void DusenKipirdakDusunceOl_goes_when_its_last_child_goes()
    {
        var s = Scene.Play<DusenKipirdakDusunceOl>();
        GameObject child = Scene.Add("child", Vector3.zero);
        // The child is parented after Play, and with it in place the parent stays through two
        // frames.
        child.transform.parent = s.transform;
        Engine.Run(2);
        Assert.True(s.gameObject);
        Object.Destroy(child);
        Engine.Run(2);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void BuyukYapiskanDusen_leaves_an_obstacle_where_it_sticks()
    {
        var s = Scene.Play<BuyukYapiskanDusen>(s => { s.Yapismaihtimali = 1; s.Engel = Scene.Body("Engel"); s.rigidbody.velocity = new Vector3(0, -5, 0); });
        Scene.Add("floor", new Vector3(0, -0.6f, 0));
        Engine.Run(3);
        Assert.Equal(1, Scene.All("Engel(Clone)").Length);
        // There is one Engel clone, YolcuSayac has dropped to -1 and the marble itself is
        // destroyed.
        Assert.Equal(-1, GenelGravity.YolcuSayac);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void TransformDusen_turns_into_an_obstacle_on_the_back_plane()
    {
        Random.seed = 146; // seed 146: the first draw (0.0003) is under the 1% chance
        var s = Scene.Play<TransformDusen>(s => { s.Engel = Engine.Asset("Engel"); s.rigidbody.velocity = new Vector3(0, -5, 0); });
        Scene.Add("floor", new Vector3(0, -0.6f, 0));
        Engine.Run(3);
        Assert.False(s.gameObject);
        Assert.Equal(1, GenelGravity.Transformlar);
        Assert.Equal(-1, GenelGravity.YolcuSayac);
        // The obstacle's z is compared with exact float equality.
        Assert.Equal(278.3067f, GameObject.Find("Engel(Clone)").transform.position.z);
    }

    [Fact]
    public void iz_hides_under_a_parent_and_goes_within_a_second_of_a_new_round()
    {
        var s = Scene.Play<iz>();
        Engine.Run(1);
        Assert.True(s.renderer.enabled);
        s.transform.parent = Scene.Add("holder", Vector3.zero).transform;
        Engine.Run(1);
        // The object is visible on its own and hidden once it has a parent.
        Assert.False(s.renderer.enabled);
        GenelGravity.Tur = 1;
        // 51 frames (1.02 s) after Tur becomes 1, it has gone.
        Engine.Run(51);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void guiDavasiGravity_shows_money_life_time_marbles_and_wave_along_the_bottom()
    {
        // YolcuSayac 3 shows as Marbles 3, and Tur 0 shows as Wave 1.
        GenelGravity.YolcuSayac = 3;
        Scene.Play<guiDavasiGravity>();
        Engine.Run(10);
        // The label at index 2 is left out of the text check, and every label drawn must sit at y
        // 540.
        Assert.Equal(new[] { "Money 110", "Life 100", "Marbles 3", "Wave 1" }, GUI.drawn.Where((c, i) => i != 2).Select(c => c.text));
        Assert.All(GUI.drawn, c => Assert.Equal(540f, c.rect.y));
    }

    [Fact]
    public void Fren_brakes_above_50_and_gives_back_the_old_drag_below()
    {
        var s = Scene.Play<Fren>(s => { s.rigidbody.drag = 0.05f; s.transform.position = new Vector3(0, 60, 0); });
        Engine.Run(2);
        // With drag 0.05 at height 60, the drag is 0.3 two frames later.
        Assert.Equal(0.3f, s.rigidbody.drag);
        s.transform.position = Vector3.zero;
        Engine.Run(1);
        // Back at height 0, the earlier 0.05 returns exactly.
        Assert.Equal(0.05f, s.rigidbody.drag);
    }

    [Fact]
    public void ZincirFrenaj_brakes_fast_bodies_only()
    {
        var s = Scene.Play<ZincirFrenaj>(s => s.rigidbody.velocity = new Vector3(20, 0, 0));
        Engine.Run(2);
        // Speed 20 gives drag 1, and speed 5 gives 0.
        Assert.Equal(1f, s.rigidbody.drag);
        s.rigidbody.velocity = new Vector3(5, 0, 0);
        Engine.Run(1);
        Assert.Equal(0f, s.rigidbody.drag);
    }

    [Fact]
    public void ColliderTespitEtme_stops_collision_detection()
    {
        var s = Scene.Play<ColliderTespitEtme>();
        Engine.Run(1);
        Assert.False(s.rigidbody.detectCollisions);
    }

    [Fact]
    public void HizzadaTut_keeps_the_z_of_its_target_or_of_its_start()
    {
        GameObject target = Scene.Add("target", new Vector3(0, 0, 5));
        var led = Scene.Play<HizzadaTut>(s => s.hizzalanacak = target.transform);
        // The second HizzadaTut has no target and starts at z 3.
        var free = Scene.Play<HizzadaTut>(position: new Vector3(0, 0, 3));
        Engine.Run(1);
        Assert.Equal(5f, led.transform.position.z);
        free.transform.position = new Vector3(0, 0, 10);
        Engine.Run(1);
        // After being moved to z 10, one frame puts it back at its starting z of 3.
        Assert.Equal(3f, free.transform.position.z);
    }

    [Fact]
    public void ElektrikYukluitSabit_repels_marbles_within_100_without_the_flag()
    {
        Scene.Play<ElektrikYukluitSabit>();
        Scene.Add("a", new Vector3(0, -40, 0));
        GameObject b = Scene.Add("b", new Vector3(5, 5, 0), "Dusen"), far = Scene.Add("far", new Vector3(150, 0, 0), "Dusen");
        Engine.Run(10);
        Assert.True(b.transform.position.x > 5);
        // b, within 100, is pushed right without the flag, while far, at 150, stays exactly where
        // it was.
        Assert.Equal(150f, far.transform.position.x);
    }
}
