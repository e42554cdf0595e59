/*
 * Runs ExampleWheelController on a wheel whose material comes from MaterialFactory, next to a bare
 * wheel with no renderer. Also checks MaterialFactory's caching, naming, failure and disposal.
 */
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;

public class PostProcessingTests
{
    [Fact]
    public void WheelMotionAmountFollowsTheKeys()
    {
        var factory = new MaterialFactory();
        var wheel = new GameObject("Wheel");
        var body = wheel.AddComponent<Rigidbody>();
        var renderer = wheel.AddComponent<Renderer>();
        renderer.material = factory.Get("Standard");
        var controller = wheel.AddComponent<ExampleWheelController>();
        controller.acceleration = 50;
        controller.motionVectorRenderer = renderer;
        var bare = new GameObject("Bare wheel");
        var bareBody = bare.AddComponent<Rigidbody>();
        bare.AddComponent<ExampleWheelController>().acceleration = 50;
        int id = Shader.PropertyToID("_MotionAmount");

        // Up wins over Down; the amount rises to the 0.25 hold and the spin to the cap of 100.
        Input.SetKey(KeyCode.UpArrow, true);
        Input.SetKey(KeyCode.DownArrow, true);
        // One 0.1 s frame already sets the amount to 0.05. Thirty more frames reach the 0.25 hold
        // and push both spins to the negative cap, and the bare wheel spins even with no renderer
        // to write to.
        Engine.RunFrame(0.1f);
        Assert.Equal(0.05f, renderer.material.GetFloat(id), 4);
        Input.SetKey(KeyCode.DownArrow, false);
        for (int frame = 0; frame < 30; frame++)
            Engine.RunFrame(0.1f);
        Assert.Equal(0.25f, renderer.material.GetFloat(id));
        Assert.Equal(-100f, body.angularVelocity.x, 3);
        Assert.Equal(-100f, bareBody.angularVelocity.x, 3);

        Input.SetKey(KeyCode.UpArrow, false);
        Input.SetKey(KeyCode.DownArrow, true);
        // 21 frames with Down held take the amount from the 0.25 hold to -0.05.
        for (int frame = 0; frame < 21; frame++)
            Engine.RunFrame(0.1f);
        Input.SetKey(KeyCode.DownArrow, false);
        Assert.Equal(-0.05f, renderer.material.GetFloat(id), 4);
        factory.Dispose();
    }

    [Fact]
    public void MaterialFactoryCachesNamesFailsAndDisposes()
    {
        var factory = new MaterialFactory();
        var standard = factory.Get("Standard");
        Assert.Equal(("PostFX - Standard", HideFlags.DontSave), (standard.name, standard.hideFlags));
        Assert.Same(standard, factory.Get("Standard"));
        Assert.Equal("PostFX - Color", factory.Get("Unlit/Color").name);
        // A missing shader throws on every call, so the failure is not cached.
        Assert.Throws<System.ArgumentException>(() => factory.Get("Missing/Shader"));
        Assert.Throws<System.ArgumentException>(() => factory.Get("Missing/Shader"));

        factory.Dispose();
        // Dispose only queues the destroy: the material stays alive until the frame ends, and
        // after that Get builds a new one.
        Assert.True(standard);
        Engine.RunFrame(1 / 60f);
        Assert.False(standard);
        Assert.NotSame(standard, factory.Get("Standard"));
    }
}
