using UnityEngine;
using Xunit;

public class RoadDefenceTests
{
    public RoadDefenceTests()
    {
        Engine.Reset();
    }

    [Fact]
    public void TimedObjectDestructor_destroys_its_object_after_a_second()
    {
        var s = Scene.Play<TimedObjectDestructor>();
        Engine.Run(49);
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
        Assert.Equal(90f, s.transform.eulerAngles.y, 3);
    }
}
