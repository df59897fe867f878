using System;
using System.IO;
using QFramework.Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine is one static world: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays a scene as the example does: opened through its build list, frames and taps.
/// </summary>
public static class Play
{
    public static void Open (string scene) {
        File.Delete ("PlayerPrefs.txt");
        Restart (scene);
    }

    // A start of the program that keeps the PlayerPrefs file.
    public static void Restart (string scene) {
        Scenes.Open (scene);
        Engine.Frame ();
    }

    // Runs frames until done holds, for at most the given seconds; tells whether it held.
    public static bool Until (Func<bool> done, float seconds) {
        for (var i = 0; i < seconds * 60; i++) {
            if (done ()) return true;
            Engine.Frame ();
        }
        return done ();
    }

    public static string Scene => SceneManager.GetActiveScene ().name;

    public static GameUI Hud => GameObject.Find ("GameUI").GetComponent<GameUI> ();

    public static GameObject Player => GameObject.Find ("Player");
}
