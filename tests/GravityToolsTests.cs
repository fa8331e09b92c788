/*
 * Tests for the Gravity pieces, tools and menus, each placing one script with Scene.Play,
 * advancing the engine a set number of frames and checking transforms, rigidbody flags, clones
 * found by name and the GenelGravity statics. The frame counts read as seconds at 0.02 s a frame:
 * ten frames give the 72 degrees a 360-degree-a-second spin needs, and the two-second timer
 * outlives 100 frames but not 102. Click, Near and Loading are helpers that several tests share.
 * Input.Hold and Input.pointerObject stay set until a test changes them, so a held key or hovered
 * object carries over into every later frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The Gravity pieces, tools and menus (the constructor in GravityTests resets the engine and the statics).</summary>
public partial class GravityTests
{
    [Fact]
    public void Donence_spins_360_degrees_a_second_about_z()
    {
        var s = Scene.Play<Donence>();
        Engine.Run(10);
        // 360 degrees a second times 10 frames of 0.02 s is 72 degrees.
        Assert.Equal(72f, s.transform.eulerAngles.z, 2);
    }

    [Fact]
    public void UcgenDon_turns_by_where_it_stands_then_spins()
    {
        var s = Scene.Play<UcgenDon>(position: new Vector3(0, 100, 200));
        Engine.Run(1);
        // The turn taken from the position (0, 100, 200) is -59, which eulerAngles reports as 360
        // - 59 = 301.
        Assert.Equal(-59, s.donus);
        // One frame of spin adds 0.4 degrees, which is 20 degrees a second; the 50 further frames
        // add 20 degrees more, giving the 20.4 below.
        Assert.Equal(360 - 59 + 0.4f, s.transform.eulerAngles.y, 2);
        Engine.Run(50);
        Assert.Equal(360 - 59 + 20.4f, s.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void KaroDuzDur_sets_the_tile_flat()
    {
        var s = Scene.Play<KaroDuzDur>(s => s.transform.rotation = Quaternion.Euler(10, 20, 30));
        Engine.Run(1);
        Assert.Equal(Vector3.zero, s.transform.eulerAngles);
    }

    [Fact]
    public void BekleOl_destroys_itself_after_two_seconds()
    {
        var s = Scene.Play<BekleOl>();
        Engine.Run(100);
        // 100 frames are exactly two seconds, so the object is still alive; two more frames push
        // it past the limit.
        Assert.True(s.gameObject);
        Engine.Run(2);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void AsitYapan_burns_and_pushes_what_stands_beside_it_then_goes()
    {
        GameObject near = Scene.Body("near", new Vector3(1, 0, 0));
        var victim = near.AddComponent<AsitHasarGor>();
        Engine.Add(near);
        var acid = Scene.Play<AsitYapan>();
        Engine.Run(2);
        // The neighbour stands one unit away on +x, so the push shows as a positive x velocity.
        Assert.Equal(10f, victim.hitPoints, 3);
        Assert.True(victim.rigidbody.velocity.x > 0);
        // The acid object lasts fewer than 52 frames in all.
        Engine.Run(50);
        Assert.False(acid.gameObject);
    }

    private static void Click(Component c)
    {
        // The pointer object stays set after the click, so later frames still see the pointer over
        // this component.
        Input.pointerObject = c.gameObject;
        // One frame with the button down and one with it up, so a script that reacts to either the
        // press or the release sees a full click, and each click costs two frames of game time.
        Input.Hold("mouse 0", true);
        Engine.Run(1);
        Input.Hold("mouse 0", false);
        Engine.Run(1);
    }

    /// <summary>
    /// Allows up to 0.01 units of error per comparison, because the positions come from float
    /// arithmetic.
    /// </summary>
    private static void Near(Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 0.01f, expected + " != " + actual); }

    /// <summary>A loading screen whose clone shows it woke: its script logs an ExternalEval.</summary>
    private static GameObject Loading()
    {
        // Tests that expect exactly one ExternalEval use this to show the loading screen was
        // cloned only once.
        GameObject g = Engine.Asset("loading");
        g.AddComponent<KongregateScript>();
        return g;
    }

    [Fact]
    public void DragObjectGravity_drags_the_piece_in_slow_time_and_pushes_marbles_away()
    {
        Scene.MainCamera();
        var s = Scene.Play<DragObjectGravity>();
        // The "Dusen" tag marks the marble that the held piece pushes along +x.
        GameObject d = Scene.Add("d", new Vector3(10, 0, 0), "Dusen");
        Input.mousePosition = new Vector3(400, 300, 0);
        Input.pointerObject = s.gameObject;
        Input.Hold("mouse 0", true);
        // While the button stays down over the piece, time runs at 0.1, so these 10 frames cover
        // far less game time than they would at normal speed.
        Engine.Run(10);
        Assert.Equal(108, GenelGravity.para);
        Assert.Equal(0.1f, Time.timeScale);
        // Mouse position (400, 300) with the main camera puts the dragged piece at about (0, 1,
        // 272).
        Near(new Vector3(0, 1, 272), s.transform.position);
        Assert.True(d.transform.position.x > 10);
        Input.Hold("mouse 0", false);
        Engine.Run(1);
        // Releasing the button restores normal time and clears basildi.
        Assert.Equal(1f, Time.timeScale);
        Assert.False(s.basildi);
    }

    [Fact]
    public void FareyleOburuneBasincaBuCollidemiyo_lets_go_while_the_other_piece_is_held()
    {
        var other = Engine.Asset("other").AddComponent<DragObjectGravity>();
        // basildi is the held flag that this script reads from the other piece each frame.
        other.basildi = true;
        var s = Scene.Play<FareyleOburuneBasincaBuCollidemiyo>(s => s.oburscript = other);
        Engine.Run(1);
        // While the other piece is held, this body stops colliding and has a drag of 0.1; both
        // return to normal once it is let go.
        Assert.False(s.rigidbody.detectCollisions);
        Assert.Equal(0.1f, s.rigidbody.drag);
        other.basildi = false;
        Engine.Run(1);
        Assert.True(s.rigidbody.detectCollisions);
        Assert.Equal(0f, s.rigidbody.drag);
    }

    [Fact]
    public void KapiGovde_moves_while_either_door_piece_is_held()
    {
        var one = Engine.Asset("one").AddComponent<DragObjectGravity>();
        var two = Engine.Asset("two").AddComponent<DragObjectGravity>();
        var s = Scene.Play<KapiGovde>(s => { s.oburscript1 = one; s.oburscript2 = two; });
        Engine.Run(1);
        // With neither door piece held the body stays kinematic; holding either one frees it but
        // keeps its rotation frozen.
        Assert.True(s.rigidbody.isKinematic);
        two.basildi = true;
        Engine.Run(1);
        Assert.False(s.rigidbody.isKinematic);
        Assert.True(s.rigidbody.freezeRotation);
    }

    [Fact]
    public void degirmenGovde_moves_only_while_its_piece_is_held()
    {
        var other = Engine.Asset("other").AddComponent<DragObjectGravity>();
        var s = Scene.Play<degirmenGovde>(s => s.oburscript = other);
        Engine.Run(1);
        Assert.True(s.rigidbody.isKinematic);
        other.basildi = true;
        Engine.Run(1);
        Assert.False(s.rigidbody.isKinematic);
    }

    [Fact]
    public void degirmen_pays_a_turn_and_breaks_under_its_damage()
    {
        // The turn counts as paid when the rotation goes from 20 degrees to 200 degrees about z in
        // the next frame, and the money reaches 111.
        var s = Scene.Play<degirmen>(s => { s.DegirmenKirik = Engine.Asset("DegirmenKirik"); s.transform.rotation = Quaternion.Euler(0, 0, 20); });
        Engine.Run(1);
        s.transform.rotation = Quaternion.Euler(0, 0, 200);
        Engine.Run(1);
        Assert.Equal(111, GenelGravity.para);
        // A Donence message carrying 2500 damage breaks the windmill and leaves exactly one
        // DegirmenKirik clone in its place.
        s.gameObject.SendMessage("Donence", 2500);
        Engine.Run(1);
        Assert.False(s.gameObject);
        Assert.Equal(1, Scene.All("DegirmenKirik(Clone)").Length);
    }

    [Fact]
    public void UstuneGelinceAciklamaGoster_shows_its_text_after_a_second_under_the_pointer()
    {
        var s = Scene.Play<UstuneGelinceAciklamaGoster>(s => { s.oburscript = Engine.Asset("o").AddComponent<DragObjectGravity>(); s.target1 = Engine.Asset("target1").AddComponent<TextMesh>(); });
        Input.pointerObject = s.gameObject;
        // 45 frames are 0.9 s, still short of the one-second hover, so no text clone exists yet.
        Engine.Run(45);
        Assert.Equal(0, Scene.All("target1(Clone)").Length);
        Engine.Run(10);
        GameObject text = GameObject.Find("target1(Clone)");
        // The expected text matches the script's string exactly, spelling included.
        Assert.Equal("Obsatacle", text.GetComponent<TextMesh>().text);
        Near(new Vector3(-15, 10, 0), text.transform.position);
        // The shown text is gone within 100 more frames.
        Engine.Run(100);
        Assert.False(text);
    }

    [Fact]
    public void UstuneGelinceFiyatGoster_shows_the_price_and_a_red_cross_when_money_is_short()
    {
        // The piece costs 20, which is more than the 10 set here, so the red cross appears beside
        // the price.
        GenelGravity.para = 10;
        var s = Scene.Play<UstuneGelinceFiyatGoster>(s => { s.oburscript = Engine.Asset("o").AddComponent<DragObjectGravity>(); s.target1 = Engine.Asset("target1").AddComponent<TextMesh>(); s.KirmiziCarpi = Engine.Asset("KirmiziCarpi"); });
        Input.pointerObject = s.gameObject;
        Engine.Run(1);
        GameObject text = GameObject.Find("target1(Clone)");
        Assert.Equal("20", text.GetComponent<TextMesh>().text);
        Near(new Vector3(-5, 0, 0), text.transform.position);
        Near(new Vector3(0, 0, -8), GameObject.Find("KirmiziCarpi(Clone)").transform.position);
        Engine.Run(100);
        // Both the price and the cross are removed within 100 frames.
        Assert.Equal(0, Scene.All("KirmiziCarpi(Clone)").Length);
        Assert.False(text);
    }

    [Fact]
    public void AsitliKazan_spills_acid_where_it_hits()
    {
        var s = Scene.Play<AsitliKazan>(s => { s.AsitGravity = Engine.Asset("AsitGravity").transform; s.rigidbody.velocity = new Vector3(0, -5, 0); });
        // The floor top lies in the falling cauldron's path, and the acid clone is expected at y =
        // -0.35.
        Scene.Add("floor", new Vector3(0, -0.6f, 0));
        Engine.Run(1);
        Near(new Vector3(0, -0.35f, 0), GameObject.Find("AsitGravity(Clone)").transform.position);
    }

    [Fact]
    public void AsitHasarGor_loses_hit_points_and_goes_with_a_passenger()
    {
        var s = Scene.Play<AsitHasarGor>();
        // Hit points start at 100: one 60-point hit leaves 40, and a second drops them below zero,
        // so the object is destroyed and GenelGravity.YolcuSayac goes from 0 to -1.
        s.gameObject.SendMessage("Asit", 60);
        Assert.Equal(40f, s.hitPoints);
        s.gameObject.SendMessage("Asit", 60);
        Engine.Run(1);
        Assert.False(s.gameObject);
        Assert.Equal(-1, GenelGravity.YolcuSayac);
    }

    [Fact]
    public void DonenceGravityPatlat_hits_windmills_near_it_every_five_seconds()
    {
        Scene.Play<DonenceGravityPatlat>(s => s.explosionPrefab = Engine.Asset("explosionPrefab").transform);
        GameObject w = Scene.Body("w", new Vector3(5, 0, 0));
        var mill = w.AddComponent<degirmen>();
        mill.DegirmenKirik = Engine.Asset("DegirmenKirik");
        Engine.Add(w);
        Engine.Run(2);
        // The windmill five units away is untouched after two frames.
        Assert.Equal(1000f, mill.hitPoints);
        // 262 frames in total are 5.24 s, just past five seconds, and by then two explosions have
        // been made and the windmill has broken.
        Engine.Run(260);
        Assert.False(w);
        Assert.Equal(1, Scene.All("DegirmenKirik(Clone)").Length);
        Assert.Equal(2, Scene.All("explosionPrefab(Clone)").Length);
    }

    [Fact]
    public void GravityMenu_loads_its_level_on_a_click_after_a_second_and_a_half()
    {
        var s = Scene.Play<GravityMenu>(s => s.loading = Loading());
        Engine.Run(50);
        // The first click comes after 52 frames (1.04 s), before a second and a half has passed,
        // so the level does not load.
        Click(s);
        Assert.False(Engine.Ended);
        Engine.Run(30);
        // By now 84 frames (1.68 s) have passed, so this click loads level 1.
        Click(s);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Single(Application.externalEvals);
    }

    [Fact]
    public void GravityLevelSec_loads_its_level_on_a_click_unless_a_faded_demo()
    {
        var s = Scene.Play<GravityLevelSec>(s => { s.Demo = true; s.loading = Loading(); });
        Click(s);
        // A demo button only fades to half alpha on a click and does not load.
        Assert.Equal(0.5f, s.renderer.material.color.a);
        Assert.False(Engine.Ended);
        s.Demo = false;
        s.level = 4;
        Click(s);
        Assert.Equal(4, Application.loadedLevel);
        Assert.Single(Application.externalEvals);
    }

    [Fact]
    public void GravityPauseMenu_Continue_restores_time_and_removes_the_menu()
    {
        GenelGravity.Pausemu = true;
        GameObject menu = Scene.Add("PauseMenu", Vector3.zero);
        var s = Scene.Play<GravityPauseMenu>(s => { s.contin = true; s.transform.parent = menu.transform; });
        // While Pausemu is set, time runs at 0.1.
        Engine.Run(1);
        Assert.Equal(0.1f, Time.timeScale);
        Engine.Run(760);
        // Continue sets the time scale back to 1, clears Pausemu and destroys the parent
        // PauseMenu, not just this button.
        Click(s);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(GenelGravity.Pausemu);
        Assert.False(menu);
    }

    [Fact]
    public void HelpTextureGravity_turns_the_help_pages_and_leaves_after_the_last()
    {
        var pages = Enumerable.Range(1, 5).Select(i => new Texture2D(0, 0)).ToArray();
        var s = Scene.Play<HelpTextureGravity>(s =>
        {
            (s.resim1, s.resim2, s.resim3, s.resim4, s.resim5) = (pages[0], pages[1], pages[2], pages[3], pages[4]);
            s.GuiTexture = Engine.Asset("GuiTexture").AddComponent<GUITexture>();
            // The GUI texture starts on the first page.
            s.GuiTexture.texture = pages[0];
            s.loading = Loading();
        });
        Click(s);
        Assert.Same(pages[1], s.GuiTexture.texture);
        // With geri set, each click steps back: page 2 to page 1, then page 1 wraps round to page
        // 5.
        s.geri = true;
        Click(s);
        Click(s);
        Assert.Same(pages[4], s.GuiTexture.texture);
        s.geri = false;
        // Going forward past the last page clears the texture and loads level 2 through a single
        // loading-screen clone.
        Click(s);
        Assert.Null(s.GuiTexture.texture);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Single(Application.externalEvals);
    }

    [Fact]
    public void KameraUretmeGravity_makes_a_camera_on_C_only_after_five_seconds()
    {
        Scene.Play<KameraUretmeGravity>(s => s.KameraDusen = Engine.Asset("KameraDusen"));
        Engine.Run(200);
        // This press comes after about 201 frames (4.02 s), so it is ignored.
        Input.Hold("c", true);
        Engine.Run(1);
        Input.Hold("c", false);
        // After 256 frames (5.12 s) the same key makes one KameraDusen clone.
        Engine.Run(55);
        Assert.Equal(0, Scene.All("KameraDusen(Clone)").Length);
        Input.Hold("c", true);
        Engine.Run(1);
        Assert.Equal(1, Scene.All("KameraDusen(Clone)").Length);
    }

    [Fact]
    public void KameraDusenGravity_goes_on_C()
    {
        var s = Scene.Play<KameraDusenGravity>();
        Engine.Run(5);
        Assert.True(s.gameObject);
        Input.Hold("c", true);
        Engine.Run(1);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void KamerayaBakGravity_turns_its_top_to_the_camera()
    {
        Scene.MainCamera();
        // Placed at (10, 1, -10), the object turns so that its up axis points along -x.
        var s = Scene.Play<KamerayaBakGravity>(null, new Vector3(10, 1, -10));
        Engine.Run(1);
        Near(new Vector3(-1, 0, 0), s.transform.up);
        // The comparison uses the strings because ToString formats the angles, so tiny float
        // errors in the Euler values do not break the test.
        Assert.Equal(new Vector3(90, 270, 0).ToString(), s.transform.eulerAngles.ToString());
    }

    [Fact]
    public void KamerayaBak_turns_its_back_to_the_camera()
    {
        Scene.MainCamera();
        var s = Scene.Play<KamerayaBak>();
        Engine.Run(1);
        // Placed at the origin, the object's forward axis points straight away from (0, 1, -10).
        Near(-new Vector3(0, 1, -10).normalized, s.transform.forward);
    }

    [Fact]
    public void BekleFadeAwayGui_fades_after_two_seconds_then_goes()
    {
        var s = Scene.Play<BekleFadeAwayGui>(s => s.gameObject.AddComponent<GUITexture>());
        Engine.Run(300);
        // After 300 frames (6 s) the alpha is about 0.3; the fade starts only after two seconds.
        Assert.Equal(0.3f, s.guiTexture.color.a, 2);
        Engine.Run(300);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void BekleFadeAwayObject_fades_out_in_a_hundred_frames()
    {
        var s = Scene.Play<BekleFadeAwayObject>();
        // The object is still alive after 98 frames and gone by frame 100.
        Engine.Run(98);
        Assert.True(s.gameObject);
        Engine.Run(2);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void KongregateScript_asks_the_page_for_the_portal_and_takes_the_user_it_answers()
    {
        var s = Scene.Play<KongregateScript>();
        // The script sends exactly one eval on start, containing this call text unchanged.
        Assert.Contains("initAPI('MyUnityObject', 'OnKongregateAPILoaded')", Assert.Single(Application.externalEvals));
        // The reply is split on "|" into the user id, the user name and the token, in that order,
        // and isKongregate is set.
        s.gameObject.SendMessage("OnKongregateAPILoaded", "12|ali|tok");
        Assert.True(s.isKongregate);
        Assert.Equal((12, "ali", "tok"), (s.userId, s.username, s.gameAuthToken));
    }

    [Fact]
    public void YapiBittiBendeDagilayim_lets_its_parts_go_and_goes()
    {
        GameObject part = Engine.Asset("part");
        var s = Scene.Play<YapiBittiBendeDagilayim>(s => part.transform.parent = s.transform);
        Engine.Run(1);
        Assert.False(s.gameObject);
        // The child is unparented and survives, while its parent is destroyed.
        Assert.True(part);
        Assert.Null(part.transform.parent);
    }

    [Fact]
    public void YapiBittiPaydos_leaves_its_successor_in_its_place_on_Space()
    {
        // The successor clone takes this object's position (3, 4, 5) when Space is pressed.
        var s = Scene.Play<YapiBittiPaydos>(s => s.yenisi = Engine.Asset("yenisi"), new Vector3(3, 4, 5));
        Engine.Run(1);
        Assert.True(s.gameObject);
        Input.Hold("space", true);
        Engine.Run(1);
        Assert.False(s.gameObject);
        Near(new Vector3(3, 4, 5), GameObject.Find("yenisi(Clone)").transform.position);
    }

    [Fact]
    public void YapiBittiPaydosBuyuk_goes_on_Space()
    {
        var s = Scene.Play<YapiBittiPaydosBuyuk>();
        Engine.Run(1);
        Assert.True(s.gameObject);
        Input.Hold("space", true);
        Engine.Run(1);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void br_goes_once_it_has_no_parent()
    {
        GameObject holder = Scene.Add("holder", Vector3.zero);
        // The object stays while it has a parent and is destroyed in the first frame after its
        // parent is cleared.
        var s = Scene.Play<br>(s => s.transform.parent = holder.transform);
        Engine.Run(1);
        Assert.True(s.gameObject);
        s.transform.parent = null;
        Engine.Run(1);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void yuvarlakDalgaYap_hinges_a_ring_of_pieces_each_to_the_last()
    {
        GameObject prefab = Scene.Body("prefab");
        prefab.AddComponent<HingeJoint>();
        Scene.Play<yuvarlakDalgaYap>(s => { s.n = 12; s.prefab = prefab.transform; });
        Engine.Run(1);
        GameObject[] ring = Scene.All("prefab(Clone)");
        // Each of the 12 pieces sits 20 units from the origin.
        Assert.Equal(12, ring.Length);
        for (int i = 0; i < 12; i++)
        {
            Assert.Equal(20f, ring[i].transform.position.magnitude, 3);
            // (i + 11) % 12 is the previous index, so piece 0 hinges to piece 11 and the ring is
            // closed.
            Assert.Same(ring[(i + 11) % 12].rigidbody, ring[i].GetComponent<HingeJoint>().connectedBody);
        }
    }

    [Fact]
    public void DalgaYap_lays_a_hundred_pieces_along_x_each_turned_15_degrees_more()
    {
        var s = Scene.Play<DalgaYap>(s => s.prefab = Engine.Asset("prefab").transform);
        Engine.Run(1);
        GameObject[] wave = Scene.All("prefab(Clone)");
        Assert.Equal(100, wave.Length);
        // The pieces run from x = 300 to x = 597, which is 297 / 99 = 3 units apart; piece i is
        // turned 15 * (i + 1) degrees about z, and the maker destroys itself afterwards.
        Near(new Vector3(300, 0, 300), wave[0].transform.position);
        Near(new Vector3(597, 0, 300), wave[99].transform.position);
        Assert.Equal(15f, wave[0].transform.eulerAngles.z, 2);
        Assert.Equal(30f, wave[1].transform.eulerAngles.z, 2);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void Dalgaitme_faces_its_target_is_pushed_back_on_a_spring_hinge_and_goes()
    {
        var s = Scene.Play<Dalgaitme>(s =>
        {
            s.gameObject.AddComponent<HingeJoint>();
            s.target = Scene.Body("target", new Vector3(10, 0, 0)).transform;
            s.Bekleme = 2;
        });
        Engine.Run(2);
        // With the target ten units away on +x, the piece faces it at 90 degrees about y and is
        // pushed the other way, along -x.
        Assert.Equal(90f, s.transform.eulerAngles.y, 2);
        Assert.True(s.rigidbody.velocity.x < 0);
        // The hinge gets anchor (0, 5, 0) and a spring of strength 10.
        Assert.Equal((new Vector3(0, 5, 0), true, 10f), (s.hingeJoint.anchor, s.hingeJoint.useSpring, s.hingeJoint.spring.spring));
        Engine.Run(100);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void DuzlemselDagit_lays_a_30_by_30_grid_10_apart()
    {
        var s = Scene.Play<DuzlemselDagit>(s => s.prefab = Engine.Asset("prefab").transform);
        Engine.Run(1);
        GameObject[] grid = Scene.All("prefab(Clone)");
        Assert.Equal(900, grid.Length);
        // The x value changes in the outer loop: clone 30 is the first of the second column at x =
        // 10, and clone 899 is the last corner, at (290, 0, 290).
        Near(new Vector3(10, 0, 0), grid[30].transform.position);
        Near(new Vector3(290, 0, 290), grid[899].transform.position);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void kupYap_steps_twenty_pieces_from_where_it_stands()
    {
        var s = Scene.Play<kupYap>(s => s.prefab = Engine.Asset("prefab").transform, new Vector3(1, 2, 3));
        Engine.Run(1);
        GameObject[] row = Scene.All("prefab(Clone)");
        Assert.Equal(20, row.Length);
        // Piece i is placed at the start point plus (i + 1) * (20, 0, -10): piece 0 at (1 + 20, 2,
        // 3 - 10), and piece 19 at (1 + 400, 2, 3 - 200).
        Near(new Vector3(21, 2, -7), row[0].transform.position);
        Near(new Vector3(401, 2, -197), row[19].transform.position);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void ucgenYap_fans_180_pieces_2_degrees_apart_about_x_dropping_the_first()
    {
        var s = Scene.Play<ucgenYap>(s => s.prefab = Engine.Asset("prefab"));
        Engine.Run(1);
        GameObject[] fan = Scene.All("prefab(Clone)");
        Assert.Equal(180, fan.Length);
        // The first clone is already 4 degrees from forward, one 2-degree step past where
        // ucgenYapGuzel starts.
        Assert.Equal(4f, Vector3.Angle(Vector3.forward, fan[0].transform.forward), 2);
        Assert.Equal(2f, Vector3.Angle(fan[0].transform.forward, fan[1].transform.forward), 2);
        Assert.False(s.gameObject);
    }

    [Fact]
    public void ucgenYapGuzel_fans_180_pieces_2_degrees_apart_about_x()
    {
        var s = Scene.Play<ucgenYapGuzel>(s => s.prefab = Engine.Asset("prefab").transform);
        Engine.Run(1);
        GameObject[] fan = Scene.All("prefab(Clone)");
        Assert.Equal(180, fan.Length);
        // Here the first clone is 2 degrees from forward, and each next clone turns 2 degrees
        // more.
        Assert.Equal(2f, Vector3.Angle(Vector3.forward, fan[0].transform.forward), 2);
        Assert.Equal(2f, Vector3.Angle(fan[0].transform.forward, fan[1].transform.forward), 2);
        Assert.False(s.gameObject);
    }
}
