using System;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What the job tests share: a fresh engine for each test, components built as a scene builds
// them, and UnityEvents that a test listens to.
public abstract class TestHelper
{
    protected TestHelper()
    {
        Engine.Reset();
    }

    // A new object holding T, with its fields set before Awake and OnEnable, as a scene loads.
    protected static T Make<T>(params object[] fields) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T component = Add<T>(go, fields);
        go.SetActive(true);
        return component;
    }

    // Adds T to go and sets its fields, given as name, value, name, value...
    protected static T Add<T>(GameObject go, params object[] fields) where T : Component
    {
        T component = go.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2)
        {
            Engine.Set(component, (string)fields[i], fields[i + 1]);
        }
        return component;
    }

    // A UnityEvent wired to action, as the inspector wires a persistent call.
    protected static UnityEvent On(Action action)
    {
        UnityEvent unityEvent = new UnityEvent();
        unityEvent.AddListener(() => action());
        return unityEvent;
    }

    protected static T New<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    // An object with a box collider, to enter triggers and block rays.
    protected static Collider Body(string name, string tag = "Untagged")
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        return go.AddComponent<BoxCollider>();
    }

    protected static void Steps(int frames, float seconds)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Step(seconds);
        }
    }

    // What action writes to the console (Debug.Log).
    protected static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter captured = new StringWriter();
        Console.SetOut(captured);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return captured.ToString();
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
    }

    // The same rotation, whichever sign the quaternion has.
    protected static void Near(Quaternion expected, Quaternion actual)
    {
        Assert.True(0.9999f < Math.Abs(expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w), "expected " + expected.eulerAngles + ", got " + actual.eulerAngles);
    }
}
