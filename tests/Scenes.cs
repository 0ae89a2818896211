/*
 * Gives every test class the same toolkit: Run opens the scene for a component's type name,
 * applies the setup steps, starts it and returns the running script, while Go applies further
 * steps to the open scene. The lookup helpers read state from named objects, and Near, At and
 * Faces compare floats within 0.05. Parallel runs are turned off for the assembly because all
 * tests share the static Host and Console.Out.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scenes, presses buttons and runs frames through the example's host.</summary>
public abstract class Scenes
{
    protected static T Run<T>(params string[] steps) where T : MonoBehaviour
    {
        // Steps run between Open and Begin, so they take effect before the script is started.
        Host.Open(typeof(T).Name);
        Go(steps);
        Host.Begin();
        return (T)Host.script;
    }

    protected static void Go(params string[] steps)
    {
        foreach (string step in steps) Host.Step(step);
    }

    protected static string Output(Action run)
    {
        TextWriter old = Console.Out;
        StringWriter text = new StringWriter();
        Console.SetOut(text);
        // The finally restores the console even when run throws, so a failing assert doesn't leave
        // later output captured.
        try { run(); } finally { Console.SetOut(old); }
        return text.ToString();
    }

    protected static GameObject O(string name) => Host.Find(name);
    protected static bool On(string name) => O(name).active;
    protected static string Anim(string name) => O(name).GetComponent<Animator>().state;
    protected static bool Turning(string name) => O(name).GetComponent<xoay>().quay;
    protected static bool Shown(string name) => O(name).GetComponent<Image>().enabled;
    protected static string SceneName => SceneManager.GetActiveScene().name;

    /// <summary>
    /// The tolerance is 0.05 either side, so Near(335, 334.96) passes.
    /// </summary>
    protected static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.05f, expected + 0.05f);
    protected static void At(float x, float y, float z, Vector3 v)
    {
        Near(x, v.x);
        Near(y, v.y);
        Near(z, v.z);
    }

    /// <summary>The object's forward axis points at the target.</summary>
    protected static void Faces(string looker, GameObject target)
    {
        Transform t = O(looker).transform;
        Vector3 d = target.transform.position - t.position;
        Vector3 f = t.rotation * new Vector3(0, 0, 1);
        // f is the unit forward axis; scaled by the distance to the target it must equal d, e.g. a
        // target 5 units away along x needs f = (1, 0, 0).
        At(d.x, d.y, d.z, f * (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z));
    }
}
