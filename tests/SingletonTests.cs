/*
 * Checks Singleton<T>.Instance in four cases. A placed component is found, and a missing one is
 * created on a new object named after the type. Two placed components give the first one plus an
 * error on standard error, and a destroyed one gives null.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's scene and the singletons' statics are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SingletonTests
{
    class Placed : Singleton<Placed> { }
    class Missing : Singleton<Missing> { }
    class Twice : Singleton<Twice> { }
    class Gone : Singleton<Gone> { }

    [Fact]
    public void InstanceFindsMakesReportsAndEnds()
    {
        var placed = new GameObject("placed").AddComponent<Placed>();
        Assert.Same(placed, Placed.Instance);

        Assert.Equal(typeof(Missing).ToString(), Missing.Instance.gameObject.name);
        Assert.Same(Missing.Instance, UnityEngine.Object.FindObjectOfType<Missing>());

        var first = new GameObject("first").AddComponent<Twice>();
        new GameObject("second").AddComponent<Twice>();
        var errors = new StringWriter();
        var stderr = Console.Error;
        // Console.Error is swapped to catch the error text and is restored before the assert, so a
        // failing check still leaves the real stream in place.
        Console.SetError(errors);
        Assert.Same(first, Twice.Instance);
        Console.SetError(stderr);
        Assert.Contains("場景中有多於一個的單例", errors.ToString());

        UnityEngine.Object.Destroy(Gone.Instance.gameObject);
        Engine.RunFrame(1 / 60f);
        Assert.Null(Gone.Instance);
    }
}
