/*
 * Tests for the card scripts, which share state through static fields of GenelKart and Genel. The
 * constructor sets fresh 200-slot arrays, a KacKart of -1 and money of 700 before each test,
 * because static values outlive the test before. Cards report their places through kartYerBildir,
 * GenelKart scores them, and the other scripts act on those scores.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CardTests
{
    public CardTests()
    {
        Engine.Reset();
        GenelKart.yerX = new float[200];
        GenelKart.yerY = new float[200];
        GenelKart.yerZ = new float[200];
        GenelKart.Sonuc = new float[200];
        GenelKart.KacKart = -1;
        Genel.para = 700;
    }

    [Fact]
    public void GenelKart_scores_the_cards_at_8_s()
    {
        Scene.Play<kartYerBildir>(position: new Vector3(10, 6, 10));
        Scene.Play<kartYerBildir>(position: new Vector3(20, 8, 20));
        Scene.Play<kartYerBildir>(position: new Vector3(30, 4, 10));
        Scene.Play<GenelKart>();
        Engine.Run(400);
        // Up to frame 400 (8.00 s), slot 0 still holds 1.
        Assert.Equal(1f, GenelKart.Sonuc[0]);
        Engine.Run(1);
        // Each score divides squared x–z distances by cubed heights. Card 0, at height 6, scores
        // (200 / 8³ + 400 / 4³) / 6³, where 200 and 400 are its squared distances to the cards at
        // heights 8 and 4.
        Assert.Equal((200f / 512 + 400f / 64) / 216, GenelKart.Sonuc[0], 6);
        Assert.Equal((200f / 216 + 200f / 64) / 512, GenelKart.Sonuc[1], 6);
        // The third card holds 100000 instead of a value from that formula.
        Assert.Equal(100000f, GenelKart.Sonuc[2]);
    }

    [Fact]
    public void kartYerBildir_reports_its_place_after_5_s()
    {
        Scene.Play<kartYerBildir>(position: new Vector3(10, 6, 10));
        Engine.Run(250);
        // After 250 frames (5.00 s), KacKart is still -1. It becomes 0, the index of this one
        // card, on the next frame.
        Assert.Equal(-1, GenelKart.KacKart);
        Engine.Run(1);
        Assert.Equal(0, GenelKart.KacKart);
        Assert.Equal(new[] { 10f, 6f, 10f }, new[] { GenelKart.yerX[0], GenelKart.yerY[0], GenelKart.yerZ[0] });
    }

    [Fact]
    public void DusmanHareketKart_marks_the_lowest_scored_card_and_turns_to_it()
    {
        Scene.Play<kartYerBildir>(position: new Vector3(10, 6, 10));
        Scene.Play<kartYerBildir>(position: new Vector3(20, 6, 20));
        Scene.Play<kartYerBildir>(position: new Vector3(15, 10, 15));
        Scene.Play<GenelKart>();
        var s = Scene.Play<DusmanHareketKart>(s => { s.fze = Engine.Asset("fze"); s.Kure = Engine.Asset("Kure"); });
        Engine.Run(501);
        Vector3 kure = Engine.Scene.Last(g => g.name == "Kure(Clone)").transform.position;
        Assert.Equal((15f, 15f), (kure.x, kure.z));
        Engine.Run(20);
        // From the origin, the point (15, 15) lies at yaw 45 degrees.
        Assert.Equal(45f, s.transform.eulerAngles.y, 2);
        Assert.Contains(Engine.Scene, g => g.name == "fze(Clone)");
    }

    [Fact]
    public void MouseSecmeKart_click_pays_and_stacks_five_targets()
    {
        var s = Scene.Play<MouseSecmeKart>(s =>
        {
            s.seviye = 2;
            s.target1 = Engine.Asset("target1"); s.target2 = Engine.Asset("target2"); s.target3 = Engine.Asset("target3");
            s.target4 = Engine.Asset("target4"); s.target5 = Engine.Asset("target5");
        });
        // pointerObject makes the held mouse button point at this card itself.
        Input.pointerObject = s.gameObject;
        Input.Hold("mouse 0", true);
        Engine.Run(1);
        Assert.NotEqual(Color.white, s.renderer.material.color);
        // 700 − 640 shows that 60 was paid at seviye 2.
        Assert.Equal(640, Genel.para);
        Assert.Equal(new Vector3(0, 25, 0), GameObject.Find("target5(Clone)").transform.position);
    }

    [Fact]
    public void KartYonDrag_sets_drag_from_its_tilt()
    {
        var s = Scene.Play<KartYonDrag>();
        // The tilt is set after Play but before any frame runs.
        s.transform.eulerAngles = new Vector3(45, 45, 0);
        Engine.Run(100);
        Assert.Equal(0.5f, s.rigidbody.drag, 4);
    }
}
