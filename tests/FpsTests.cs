/*
 * Tests for the first-person walker, shooter and camera scripts. They hold keys or set axes
 * through Input, step frames with Engine.Run and check positions, tags, spawned clones and the
 * loaded level. Frames are 0.02 s, so 50 frames make a second. FiresEachSecond holds the shared
 * timing check for the four firing scripts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FpsTests
{
    public FpsTests()
    {
        Engine.Reset();
    }

    [Fact]
    public void FPSWalker_stands_on_the_floor_and_walks_six_a_second()
    {
        GameObject floor = Scene.Body("floor", new Vector3(0, -1.5f, 0));
        floor.transform.localScale = new Vector3(100, 1, 100);
        // A floor 100 wide is placed below the walker and added to the scene before the walker
        // plays.
        Engine.Add(floor);
        var s = Scene.Play<FPSWalker>();
        Input.SetAxis("Vertical", 1);
        Engine.Run(100);
        Assert.Equal(0f, s.transform.position.y, 3);
        // 11.88 is 99 frames of 6 × 0.02 = 0.12, one frame fewer than the 100 run.
        Assert.Equal(11.88f, s.transform.position.z, 1);
    }

    [Fact]
    public void DusmanHareketFPS_fires_at_the_target_it_sees()
    {
        GameObject t = Scene.Body("t", new Vector3(0, 0, 20));
        // The body is tagged yolcu and placed 20 ahead on z. After 150 frames (3 s) it must be the
        // script's target.
        t.tag = "yolcu";
        Engine.Add(t);
        var s = Scene.Play<DusmanHareketFPS>(s => s.fze = Engine.Asset("fze"));
        Engine.Run(150);
        Assert.Equal(t.transform, s.target);
        Assert.True(s.CanSeeTarget());
        Assert.Contains(Engine.Scene, g => g.name == "fze(Clone)");
    }

    [Fact]
    public void FPSWalkerDegil_C_makes_it_fly_forward_30_a_second()
    {
        var s = Scene.Play<FPSWalkerDegil>();
        Input.Hold("c", true);
        // With C held for 50 frames, z is 30 after one second and y is unchanged.
        Engine.Run(50);
        Assert.Equal(0f, s.transform.position.y, 3);
        Assert.Equal(30f, s.transform.position.z, 3);
    }

    [Fact]
    public void FPSWalkerhavada_goes_forward_then_Fire2_lets_it_fall_and_walk()
    {
        Scene.Add("floor", new Vector3(0, -5.5f, 0)).transform.localScale = new Vector3(100, 1, 100);
        var s = Scene.Play<FPSWalkerhavada>();
        Engine.Run(25);
        // 25 frames (0.5 s) carry it 3 forward before Fire2 is held.
        Assert.Equal(3f, s.transform.position.z, 3);
        Input.Hold("Fire2", true);
        Input.SetAxis("Vertical", 1);
        Engine.Run(100);
        // With Fire2 and forward held for 2 s, it comes down to y -4 and advances only to between
        // 3.1 and 4.2.
        Assert.Equal(-4f, s.transform.position.y, 3);
        Assert.InRange(s.transform.position.z, 3.1f, 4.2f);
    }

    /// <summary>Fire1 held: one fze(Clone) at 1.02 s at the given point, the next once more than a second has passed, at 2.04 s.</summary>
    private static void FiresEachSecond(Vector3 ahead)
    {
        Input.Hold("Fire1", true);
        // 50 frames make 1.00 s, and no shot has been fired yet.
        Engine.Run(50);
        Assert.DoesNotContain(Engine.Scene, g => g.name == "fze(Clone)");
        // The 51st frame, at 1.02 s, gives the first shot, at exactly the given point.
        Engine.Run(1);
        Assert.Equal(ahead, Engine.Scene.Single(g => g.name == "fze(Clone)").transform.position);
        // 50 more frames end at 2.02 s, exactly 1.00 s after the shot. That is not more than a
        // second, so there is still one shot.
        Engine.Run(50);
        Assert.Single(Engine.Scene, g => g.name == "fze(Clone)");
        // At 2.04 s, 1.02 s after the first shot, the second one appears.
        Engine.Run(1);
        Assert.Equal(2, Engine.Scene.Count(g => g.name == "fze(Clone)"));
    }

    [Fact]
    public void Adamfzeat_fires_each_second_ahead()
    {
        Scene.Play<Adamfzeat>(s => s.fze = Engine.Asset("fze"));
        FiresEachSecond(new Vector3(2, 1, 5));
    }

    [Fact]
    public void fzeat_fires_each_second_ahead()
    {
        Scene.Play<fzeat>(s => s.fze = Engine.Asset("fze"));
        FiresEachSecond(new Vector3(2, 1, 5));
    }

    [Fact]
    public void GulleAt_fires_each_second_ahead()
    {
        // GulleAt takes a Rigidbody, so its fze is a body's rigidbody rather than an asset.
        Scene.Play<GulleAt>(s => s.fze = Scene.Body("fze").rigidbody);
        FiresEachSecond(new Vector3(2, 1, 5));
    }

    [Fact]
    public void Arabafzeat_fires_each_second_ahead()
    {
        Scene.Play<Arabafzeat>(s => s.fze = Engine.Asset("fze"));
        // Arabafzeat's shot appears at (0, 0, 2), unlike the (2, 1, 5) of the other three.
        FiresEachSecond(new Vector3(0, 0, 2));
    }

    [Fact]
    public void AtesEdinceAzal_changes_weapons_under_silahAdam_and_builds_a_wall()
    {
        GameObject man = Scene.Add("silahAdam", Vector3.zero);
        Scene.Play<AtesEdinceAzal>(s =>
        {
            s.silah0 = Engine.Asset("silah0"); s.silah1 = Engine.Asset("silah1"); s.silah2 = Engine.Asset("silah2");
            s.silah3 = Engine.Asset("silah3"); s.silah4 = Engine.Asset("silah4"); s.duvar = Engine.Asset("duvar");
        });
        // Held joins the names of silahAdam's children, so a single name also proves that exactly
        // one weapon is attached.
        string Held() => string.Join(",", man.transform.Cast<Transform>().Select(t => t.name));
        Input.Hold("Fire1", true);
        Input.Hold("Fire2", true);
        // With both buttons held, the weapon steps through 2, 3, 4, 0, 1 and 2. The last two steps
        // share 51 frames, as 25 and 26.
        foreach (var (frames, weapon) in new[] { (51, "silah2"), (51, "silah3"), (51, "silah4"), (51, "silah0"), (25, "silah1"), (26, "silah2") })
        {
            Engine.Run(frames);
            Assert.Equal(weapon + "(Clone)", Held());
        }
        // Only one wall is built across all those frames.
        Assert.Single(Engine.Scene, g => g.name == "duvar(Clone)");
    }

    [Fact]
    public void Kamera3rd_looks_at_its_target_and_closes_in()
    {
        GameObject target = Scene.Body("target", new Vector3(0, 0, 100));
        // The camera starts at (0, 5, 0), 100 short of the target on z.
        var s = Scene.Play<Kamera3rd>(s => s.target = target.transform, new Vector3(0, 5, 0));
        Engine.Run(100);
        Vector3 to = target.transform.position - s.transform.position;
        // After 2 s it is 20 to 25 away and faces the target within 2 degrees.
        Assert.InRange(to.magnitude, 20, 25);
        Assert.InRange(Vector3.Angle(s.transform.forward, to), 0, 2);
    }

    [Fact]
    public void KameraDegis_C_takes_the_MainCamera_tag_away()
    {
        var s = Scene.Play<KameraDegis>(s => s.i = 1);
        Engine.Run(1);
        Assert.Equal("MainCamera", s.tag);
        Input.Hold("c", true);
        Engine.Run(1);
        // Holding c turns the tag from MainCamera to Untagged on the next frame.
        Assert.Equal("Untagged", s.tag);
    }

    [Fact]
    public void move1dneme_goes_forward_and_sideways()
    {
        var s = Scene.Play<move1dneme>();
        Input.SetAxis("Horizontal", 1);
        Engine.Run(50);
        // After 50 frames (1 s), z is 5 and x is a third of that.
        Assert.Equal(5f, s.transform.position.z, 3);
        Assert.Equal(5f / 3, s.transform.position.x, 3);
    }

    [Theory]
    [InlineData(typeof(bw), 1)]
    [InlineData(typeof(bx), 2)]
    [InlineData(typeof(bz), 3)]
    public void bw_bx_bz_load_their_level_off_the_map(System.Type type, int level)
    {
        // Each script sits on a body at x = -1, and one frame sets Application.loadedLevel to 1, 2
        // or 3 according to its type.
        GameObject g = Scene.Body(type.Name, new Vector3(-1, 0, 0));
        g.AddComponent(type);
        Engine.Add(g);
        Engine.Run(1);
        Assert.Equal(level, Application.loadedLevel);
    }
}
