using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, as Unity's is: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its scene on an empty engine, with nothing saved and time running.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.Held.Clear();
        Engine.Axes.Clear();
        NewRun();
    }

    /// <summary>A new run of the app: the game's statics that no Start resets are back at their first values.</summary>
    protected static void NewRun()
    {
        MainMenuNew.firstMenuLoad = true;
        GamePlayController.isSuccess = false;
        RadialSlider.angle = 0;
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>What the game and the stand-ins log while the action runs.</summary>
    protected static string Logged(Action action)
    {
        var screen = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(screen);
        }
        return log.ToString();
    }
}
