/*
 * Tests for the scripts that lay spheres along pipes and for the GenelEksoz penalty counters. The
 * GenelEksoz and GenetikEksoz statics outlive a test, so the constructor resets them before each
 * test, and some tests then set ToplamBoru or Birey to drive the counting. Tests mostly read the
 * result by cloning named prefabs and checking how many clones there are, how far they are from a
 * ring centre and what colour they have.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The spheres laid along pipes and the pipe manager's counters.</summary>
public class PipeTests
{
    /// <summary>
    /// The shared centre of the first ring in every pipe script.
    /// </summary>
    private static readonly Vector3 C = new Vector3(100, 100, 100);

    public PipeTests()
    {
        // xUnit builds a new instance for each test, so this runs before every one; the arrays are
        // replaced with new ones rather than emptied.
        Engine.Reset();
        GenelEksoz.BoruAdet = 0;
        GenelEksoz.KureAdet = GenelEksoz.ToplamBoru = GenetikEksoz.Birey = null;
        GenelEksoz.Bitti = false;
        GenelEksoz.KureCezaA = new UnityScript.Lang.Array();
        GenelEksoz.DuvarCezaA = new UnityScript.Lang.Array();
        GenelEksoz.MesafeCezaA = new UnityScript.Lang.Array();
    }

    private static Transform Asset(string name) { return Scene.Body(name).transform; }

    /// <summary>The first part's circle: radius 20 round (100,100,100).</summary>
    private static void OnFirstRing(string name) { OnRing(Scene.All(name), C, 20); }

    private static void OnRing(IEnumerable<GameObject> ring, Vector3 c, int r)
    {
        // Each object must lie at distance r from c, to three decimal places.
        Assert.All(ring, g => Assert.Equal(r, Vector3.Distance(g.transform.position, c), 3));
    }

    [Fact]
    public void BorudaKureler_lays_a_ring_and_an_arc_then_turns_the_next_ring()
    {
        var s = Scene.Play<BorudaKureler>(s => { s.ParcaSayisi = 3; s.prefab = Asset("prefab"); s.prefab2 = Asset("prefab2"); });
        Engine.Run(1);
        // Each ring holds 64 prefab2 spheres, so after the next part the count doubles to 128.
        Assert.Equal(64, Scene.All("prefab2(Clone)").Length);
        Assert.NotEmpty(Scene.All("prefab(Clone)"));
        OnFirstRing("prefab2(Clone)");
        OnFirstRing("prefab(Clone)");
        Engine.Run(5);
        Assert.Equal(128, Scene.All("prefab2(Clone)").Length);
        // The second ring's plane normal has turned more than one degree away from (1, 1, 1).
        Assert.True(Vector3.Angle(s.NormalOfplane, Vector3.one) > 1);
        Engine.Run(5);
        // Skip(128) keeps only the rings after the first two, and they lie on the script's current
        // centre and radius.
        OnRing(Scene.All("prefab2(Clone)").Skip(128), s.Center, s.radi);
    }

    [Fact]
    public void BorudaKurelerYedek_lays_an_arc_round_a_centre_sphere_then_moves_on()
    {
        Scene.Play<BorudaKurelerYedek>(s => { s.prefab = Asset("prefab"); s.prefab2 = Asset("prefab2"); });
        Engine.Run(1);
        // This variant puts a single prefab2 sphere at the centre rather than a ring.
        Assert.Equal(C, Scene.All("prefab2(Clone)").Single().transform.position);
        Assert.NotEmpty(Scene.All("prefab(Clone)"));
        OnFirstRing("prefab(Clone)");
        Engine.Run(5);
        Assert.NotEqual(C, Scene.All("prefab2(Clone)")[1].transform.position);
    }

    [Fact]
    public void BorudaKurelerYedek2_lays_a_clear_ring_and_an_arc_each_part()
    {
        Scene.Play<BorudaKurelerYedek2>(s => { s.prefab = Asset("prefab"); s.prefab2 = Asset("prefab2"); });
        Engine.Run(1);
        Assert.Equal(63, Scene.All("prefab2(Clone)").Length);
        // Every ring sphere is almost clear, with alpha 0.1, and each ring holds 63 of them.
        Assert.All(Scene.All("prefab2(Clone)"), g => Assert.Equal(0.1f, g.renderer.material.color.a));
        OnFirstRing("prefab2(Clone)");
        Assert.Equal(100, Scene.All("prefab(Clone)")[0].renderer.material.color.r);
        Engine.Run(5);
        Assert.Equal(126, Scene.All("prefab2(Clone)").Length);
    }

    [Fact]
    public void BorudaKurelerYedek3_lays_a_ring_and_an_arc_then_turns_the_next_ring()
    {
        // Random.seed 1 (Engine.Reset): the second ring turns by 7.8 degrees.
        var s = Scene.Play<BorudaKurelerYedek3>(s => { s.prefab = Asset("prefab"); s.prefab2 = Asset("prefab2"); });
        Engine.Run(1);
        Assert.Equal(64, Scene.All("prefab2(Clone)").Length);
        // Ring spheres are scaled to 6.
        Assert.Equal(new Vector3(6, 6, 6), Scene.All("prefab2(Clone)")[0].transform.localScale);
        OnFirstRing("prefab(Clone)");
        Engine.Run(5);
        Assert.Equal(128, Scene.All("prefab2(Clone)").Length);
        Assert.Equal(7.8f, Vector3.Angle(s.NormalOfplane, Vector3.one), 1);
        OnRing(Scene.All("prefab2(Clone)").Skip(64), s.Center, s.radi);
    }

    [Fact]
    public void BorudaAlternatifKureler_grows_arcs_from_each_start_and_scores_the_last_sphere()
    {
        Transform hedef = Asset("Hedef");
        hedef.position = new Vector3(0, 10, 0);
        Scene.Play<BorudaAlternatifKureler>(s =>
        {
            s.Baslangic = new Transform[2];
            s.Baslangic1 = Asset("b1");
            s.Baslangic2 = Asset("b2");
            s.Baslangic2.position = new Vector3(50, 0, 0);
            s.prefab = Asset("prefab");
            s.prefab.gameObject.AddComponent<KureColliderEgzoz>();
            s.prefab.GetComponent<Collider>().isTrigger = true;
            s.Hedef = hedef;
            s.hassasiyet = 1;
            s.MaxNesil = s.MaxBirey = 1;
            s.ParcaSayisi = 2;
        });
        Scene.Play<GenelEksoz>();
        // Each start point has a wall around it, so both pipes are charged a wall penalty.
        Scene.Add("w1", Vector3.zero, "Duvar").transform.localScale = new Vector3(6, 6, 6);
        Scene.Add("w2", new Vector3(50, 0, 0), "Duvar").transform.localScale = new Vector3(6, 6, 6);
        Engine.Run(100);
        Assert.Equal(2, GenelEksoz.DuvarCezaA.Cast<int>().Count(n => n > 0));
        GameObject[] k = Scene.All("prefab(Clone)");
        Assert.Equal(2, GenelEksoz.ToplamBoru);
        Assert.True(GenelEksoz.Bitti);
        // Every sphere made is counted, and there are two pipes, one for each start.
        Assert.Equal(k.Length, GenelEksoz.KureAdet);
        Assert.Contains(k, g => g.transform.position == new Vector3(50, 0, 0));
        Assert.Equal(new[] { 0, 0.1f }, k.Select(g => g.renderer.material.color.r).Distinct().OrderBy(r => r));
        // Index 1 holds the second pipe's distance from its last sphere to the target.
        Assert.Equal(Vector3.Distance(hedef.position, k.Last().transform.position), GenelEksoz.MesafeCezaA[1]);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Error"));
    }

    [Fact]
    public void KureColliderEgzoz_counts_a_wall_and_goes_with_its_individual()
    {
        GenelEksoz.ToplamBoru = 1;
        Scene.Play<GenelEksoz>();
        // The wall half a unit away overlaps the trigger sphere at once.
        Scene.Add("w", new Vector3(0, 0, 0.5f), "Duvar");
        var k = Scene.Play<KureColliderEgzoz>(k =>
        {
            k.oburscript = Scene.Body("o").AddComponent<BorudaAlternatifKureler>();
            k.GetComponent<Collider>().isTrigger = true;
        });
        Engine.Run(2);
        Assert.Equal(1, GenelEksoz.DuvarCezaA[0]);
        Assert.True(k);
        // Changing Birey from null to 1 makes the sphere destroy itself.
        GenetikEksoz.Birey = 1;
        Engine.Run(1);
        Assert.False(k);
    }

    [Fact]
    public void GenelEksoz_fills_the_penalty_arrays_and_logs_them_when_done()
    {
        GenelEksoz.ToplamBoru = 3;
        Scene.Play<GenelEksoz>();
        Engine.Run(1);
        // With three pipes, the first log line shows the wall array with its first entry filled
        // and two entries empty.
        Assert.Equal("duvar 0,,", Engine.Log[0]);
        Assert.Equal("0,0,0", GenelEksoz.MesafeCezaA.ToString());
        GenelEksoz.Bitti = true;
        Engine.Run(2);
        // Once Bitti is set, the sphere counts are logged on each of the next two frames.
        Assert.Equal(new[] { "kure 0,0,0", "kure 0,0,0" }, Engine.Log.Skip(9));
    }
}
