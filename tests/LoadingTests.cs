/*
 * Checks that Loading turns its picture each frame and then loads the scene that the static
 * counters pick.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : Stage
{
    [Fact]
    public void Spins_then_after_one_and_a_half_seconds_loads_the_scene_that_chislo_wait_picks()
    {
        SceneLwl.chislo_wait = 4;
        chisl.chislo = 0;
        Open("Loading");
        float turned = Object("Loading").transform.eulerAngles.z;
        Engine.Frame();
        Assert.NotEqual(turned, Object("Loading").transform.eulerAngles.z);
        // 1.46 s is 73 frames, which is not yet enough; the switch happens at the end of the next
        // Frame.
        Engine.Wait(1.46f);
        Assert.Equal("Loading", SceneName);
        Engine.Frame();
        Assert.Equal("Laboratory", SceneName);
        Assert.Equal(28, chisl.chislo);
        Assert.Equal(5, SceneLwl.chislo_wait);

        SceneLwl.chislo_wait = 7;
        Open("Loading");
        Engine.Wait(1.5f);
        Engine.Frame();
        Assert.Equal("The_End", SceneName);
        Assert.Equal(new[] { false, true, false, false }, Endings());
    }
}
