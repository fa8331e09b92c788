using UnityEngine;
using Xunit;

public class CarTests
{
    public CarTests()
    {
        Engine.Reset();
    }

    private static WheelCollider Wheel(string name, Vector3 position)
    {
        GameObject g = Scene.Body(name, position);
        return g.AddComponent<WheelCollider>();
    }

    [Fact]
    public void RollBar_pushes_up_at_the_grounded_wheel()
    {
        GameObject ground = Scene.Body("ground", new Vector3(-1, -0.6f, 0));
        Engine.Add(ground);
        var s = Scene.Play<RollBar>(s => { s.WheelL = Wheel("WheelL", new Vector3(-1, 0, 0)); s.WheelR = Wheel("WheelR", new Vector3(1, 0, 0)); });
        Engine.Run(1);
        Assert.Equal(233.3f, s.rigidbody.velocity.y, 0);
    }
}
