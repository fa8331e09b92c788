using System.Linq;
using UnityEngine;
using Xunit;

public partial class GravityTests
{
    public GravityTests()
    {
        Engine.Reset();
        GenelGravity.para = 110;
        GenelGravity.Health = 100;
        GenelGravity.Tur = 0;
        GenelGravity.YolcuSayac = 0;
        GenelGravity.Pausemu = false;
        GenelGravity.elektrik = false;
        GenelGravity.yapisik = 0;
    }


    private static int Count(string name) { return Engine.Scene.Count(g => g.name == name); }

    [Fact]
    public void GenelGravity_Escape_makes_the_pause_menu_its_child()
    {
        var manager = Scene.Play<GenelGravity>(s => { s.PauseMenu = Engine.Asset("PauseMenu"); s.Gameover = Engine.Asset("Gameover"); });
        Engine.Run(50);
        Assert.Equal(0, Count("PauseMenu(Clone)"));
        Input.Hold("escape", true);
        Engine.Run(5);
        Assert.True(GenelGravity.Pausemu);
        Assert.Equal(1, Count("PauseMenu(Clone)"));
        Assert.Equal(manager.transform, GameObject.Find("PauseMenu(Clone)").transform.parent);
    }

    [Fact]
    public void GenelGravity_with_no_health_loads_level_0_after_two_seconds()
    {
        GenelGravity.Health = 0;
        Scene.Play<GenelGravity>(s => { s.PauseMenu = Engine.Asset("PauseMenu"); s.Gameover = Engine.Asset("Gameover"); });
        Engine.Run(100);
        Assert.True(Count("Gameover(Clone)") > 0);
        Assert.False(Engine.Ended);
        Engine.Run(10);
        Assert.True(Engine.Ended);
        Assert.Contains("Application.LoadLevel(0)", Engine.Log);
        Assert.Empty(Engine.Scene);
    }

    [Fact]
    public void DusenSisen_shrinks_a_swollen_marble_to_one_and_a_half_in_five_seconds()
    {
        var s = Scene.Play<DusenSisen>(s => s.transform.localScale = new Vector3(2, 2, 2));
        Engine.Run(250);
        Assert.Equal(1.5f, s.transform.localScale.x, 3);
    }

    [Fact]
    public void RenkDegis_tints_the_marble()
    {
        var s = Scene.Play<RenkDegis>();
        Engine.Run(1);
        Color c = s.renderer.material.color;
        Assert.NotEqual((1f, 1f, 1f), (c.r, c.g, c.b));
    }

    [Fact]
    public void Dusen_hit_at_relative_speed_10_adds_51_damage()
    {
        var s = Scene.Play<Dusen>(s => s.rigidbody.velocity = new Vector3(0, -10, 0));
        Scene.Add("floor", new Vector3(0, -0.6f, 0));
        Engine.Run(3);
        Assert.Equal(51, s.carpmaHasar);
        Assert.Equal(1, s.carpmaSayisi);
    }

    [Fact]
    public void YapiskanDusen_sticks_on_a_hit_at_its_own_speed()
    {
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
        Assert.Equal(90, GenelGravity.para);
        Assert.Equal(1, zone.girdimmi);

        Engine.Reset();
        GenelGravity.para = 15;
        Time.timeScale = 0.5f;
        zone = Scene.Play<AlanaGirinceParaAlGravity>(s => s.GetComponent<Collider>().isTrigger = true);
        Scene.Add("piece", Vector3.zero);
        Engine.Run(4);
        Assert.False(zone.gameObject);
        Assert.Equal(15, GenelGravity.para);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ElektrikYukluit_repels_marbles_only_while_the_flag_is_on()
    {
        Scene.Play<ElektrikYukluit>();
        Scene.Add("a", new Vector3(0, -40, 0));
        GameObject b = Scene.Add("b", new Vector3(5, 5, 0), "Dusen"), c = Scene.Add("c", new Vector3(-5, 5, 0), "Dusen");
        Engine.Run(10);
        Assert.Equal(5f, b.transform.position.x);
        GenelGravity.elektrik = true;
        Engine.Run(10);
        Assert.True(b.transform.position.x > 5);
        Assert.True(c.transform.position.x < -5);
    }
}
