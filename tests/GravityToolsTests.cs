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
        Assert.Equal(72f, s.transform.eulerAngles.z, 2);
    }

    [Fact]
    public void UcgenDon_turns_by_where_it_stands_then_spins()
    {
        var s = Scene.Play<UcgenDon>(position: new Vector3(0, 100, 200));
        Engine.Run(1);
        Assert.Equal(-59, s.donus);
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
        Assert.Equal(10f, victim.hitPoints, 3);
        Assert.True(victim.rigidbody.velocity.x > 0);
        Engine.Run(50);
        Assert.False(acid.gameObject);
    }
}
