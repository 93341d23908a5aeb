/*
 * Checks the moving, falling and touch obstacles and the visual effects in their own levels, and
 * two runs of the example program. Enter sends OnTriggerEnter to a named trigger with the bike
 * body's collider as the argument. X reads a named object's world x.
 */
using UnityEngine;
using UnityStandardAssets.Effects;
using Xunit;

public class ObstacleTests : Game
{
    static void Enter(string trigger) => Named(trigger).SendMessage("OnTriggerEnter", Find<AccordController>().body.GetComponent<Collider>());

    static float X(string name) => Named(name).transform.position.x;

    [Fact]
    public void MovingObstaclesMoveWhenTriggeredAndStopAtTheirMark()
    {
        Play(17);
        Host.Run(1f);
        // Untouched for a second, the ramp stays at 40.
        Assert.Equal(40f, X("Ramp"));
        Assert.True(Named("Forward Ramp Trigger").activeSelf);
        foreach (string trigger in new[] { "Ramp Trigger", "Moon Ramp Trigger", "Effect Trigger", "Forward Ramp Trigger", "Forward Trigger", "Lift Trigger" })
            Enter(trigger);
        Host.Run(1f);
        // One second after the triggers, each obstacle is part way. The ramp moves from 40 toward
        // 30 at about 4 units a second, the moon ramp heads for 60 and the effect block for -10,
        // and all reach their marks within 5 more seconds.
        Assert.InRange(X("Ramp"), 35.9f, 36.1f);
        Assert.InRange(X("Moon Ramp"), 53.9f, 54.1f);
        Assert.InRange(X("Effect Block"), -15.1f, -14.9f);
        Host.Run(5f);
        Assert.InRange(X("Ramp"), 29.9f, 30f);
        Assert.InRange(X("Moon Ramp"), 60f, 60.1f);
        Assert.InRange(X("Effect Block"), -10f, -9.9f);
        Assert.InRange(X("Forward Ramp"), 59.8f, 60f);
        // The forward-ramp and forward triggers hide themselves once their movers finish, and the
        // lift stops near 5.
        Assert.False(Named("Forward Ramp Trigger").activeSelf);
        Assert.InRange(X("Mover"), 100f, 100.2f);
        Assert.False(Named("Forward Trigger").activeSelf);
        Assert.InRange(Named("Lift").transform.position.y, 5f, 5.1f);
        NoErrors();
    }

    [Fact]
    public void FallingAndTouchObstacles()
    {
        Play(12);
        // The seesaw trigger drops the sphere by turning its gravity on and hides itself; the
        // barrel trigger does the same for barrels 1 to 4.
        Enter("Seesaw Trigger");
        Assert.True(Named("Sphere").GetComponent<Rigidbody>().useGravity);
        Assert.False(Named("Seesaw Trigger").activeSelf);
        Enter("Barrel Trigger");
        for (int i = 1; i <= 4; i++) Assert.True(Named("Barrel " + i).GetComponent<Rigidbody>().useGravity);

        ConstantForce wind = Find<AccordController>().body.GetComponent<ConstantForce>();
        // While the bike stays in the wind zone, its constant force is -5 on x, and leaving resets
        // it to 0.
        Enter("Wind Zone");
        Named("Wind Zone").SendMessage("OnTriggerStay");
        Host.Frame();
        Assert.Equal(-5f, wind.force.x);
        Named("Wind Zone").SendMessage("OnTriggerExit");
        Assert.Equal(0f, wind.force.x);

        MeshRenderer glass = Named("Glass").GetComponent<MeshRenderer>();
        // The glass swaps to its transparent material on contact and back when contact ends.
        Named("Glass").SendMessage("OnCollisionEnter");
        Assert.Equal("Glass Transparent", glass.material.name);
        Named("Glass").SendMessage("OnCollisionExit");
        Assert.Equal("Glass", glass.material.name);

        Named("Clicker").SendMessage("OnMouseDown");
        Assert.True(Named("Click Sparks").GetComponent<ParticleSystem>().isPlaying);

        AccordController controller = Find<AccordController>();
        // Finish Stop disables the level and input managers and freezes both wheel rigidbodies.
        Enter("Finish Stop");
        Assert.False(Named("Level Manager").activeSelf);
        Assert.False(Named("Input Manager").activeSelf);
        Assert.True(controller.rearWheel.freezeRotation && controller.frontWheel.freezeRotation);
        NoErrors();
    }

    [Fact]
    public void EffectsRotateScrollShakeAndScale()
    {
        // Level 18's effects are set on load, before Go.
        Load(18);
        Assert.Equal(6.889998f, Named("Screen Center").transform.position.z, 3);
        Assert.Equal(10f, Named("Screen Center").transform.position.y, 3);
        Assert.Equal(2f, Named("Explosion Smoke").GetComponent<ParticleSystem>().startSizeMultiplier);
        Assert.Equal(1.5f, Named("Explosion Fire").GetComponent<ParticleSystem>().startLifetimeMultiplier);
        Assert.True(Named("Explosion Fire").GetComponent<ParticleSystem>().isPlaying);

        Scenes.Tap("Go");
        Host.Run(1f);
        // After Go, the lamp and fan turn about 12 degrees a second and the water offset moves
        // about 1 a second.
        Assert.InRange(Named("Lamp").transform.eulerAngles.x, 11.9f, 12.1f);
        Assert.InRange(Named("Fan").transform.eulerAngles.y, 11.9f, 12.1f);
        Material water = Named("Water").GetComponent<MeshRenderer>().sharedMaterial;
        Assert.InRange(water.GetTextureOffset("_MainTex").x, 0.99f, 1.03f);

        Transform shaker = Named("Camera Shake").transform;
        Vector3 rest = shaker.localPosition;
        // A 0.5 s shake moves the shaker at once, and it is back at rest once the duration has run
        // out.
        shaker.GetComponent<CameraShake>().shakeDuration = 0.5f;
        Host.Frame();
        Assert.NotEqual(rest, shaker.localPosition);
        Host.Run(0.6f);
        Assert.Equal(rest, shaker.localPosition);
        NoErrors();
    }

    [Fact]
    public void TheExampleRunsTwiceFromItsSavedProgress()
    {
        // Main returns 0 both times. Only the host is cleared between runs, so saved prefs carry
        // over: the first run leaves 850 coins, and the second reaches 1500 with streak 2 and pref
        // 81 set.
        Assert.Equal(0, Program.Main());
        Assert.Equal(850, Pref("ca"));
        Host.Clear();
        Assert.Equal(0, Program.Main());
        Assert.Equal(1500, Pref("ca"));
        Assert.Equal(2, Pref("streak"));
        Assert.Equal(1, Pref("81"));
    }
}
