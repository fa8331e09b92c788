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
        Engine.Add(floor);
        var s = Scene.Play<FPSWalker>();
        Input.SetAxis("Vertical", 1);
        Engine.Run(100);
        Assert.Equal(0f, s.transform.position.y, 3);
        Assert.Equal(11.88f, s.transform.position.z, 1);
    }

    [Fact]
    public void DusmanHareketFPS_fires_at_the_target_it_sees()
    {
        GameObject t = Scene.Body("t", new Vector3(0, 0, 20));
        t.tag = "yolcu";
        Engine.Add(t);
        var s = Scene.Play<DusmanHareketFPS>(s => s.fze = Engine.Asset("fze"));
        Engine.Run(150);
        Assert.Equal(t.transform, s.target);
        Assert.True(s.CanSeeTarget());
        Assert.Contains(Engine.Scene, g => g.name == "fze(Clone)");
    }
}
