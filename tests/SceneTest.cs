/*
 * Before each test the constructor resets Engine, registers the scenes, points PlayerPrefs at a
 * new temp file and seeds Random with 7, and Dispose deletes that file and restores the movement,
 * controls, axis and mouse statics. Parallel runs are off because all this state is static.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays the scenes as the program builds them, on a fresh engine, and resets the static state.</summary>
public abstract class SceneTest : IDisposable {
    protected SceneTest() {
        Engine.Reset();
        Scenes.Register();
        PlayerPrefs.path = Path.GetTempFileName();
        UnityEngine.Random.InitState(7);
    }

    public void Dispose() {
        File.Delete(PlayerPrefs.path);
        Player.usingNewMovement = true;
        ControlsManager.currentControls = 0;
        Input.horizontal = 0f;
        Input.mouseHeld = false;
    }

    protected static void Play(int frames) {
        for (int i = 0; i < frames; i++) Engine.Frame();
    }

    protected static void PlayUntil(Func<bool> done) {
        // Capped at 2000 frames and then asserted, so a condition that never holds fails instead
        // of hanging.
        for (int i = 0; i < 2000 && !done(); i++) Engine.Frame();
        Assert.True(done());
    }

    protected static T Find<T>() where T : Component => Object.FindObjectsOfType<T>()[0];

    protected static string Output(Action action) {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); } finally { Console.SetOut(console); }
        return output.ToString();
    }
}
