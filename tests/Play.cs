using System;
using System.IO;
using System.Linq;
using QFramework.Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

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
    }

    // Runs frames until done holds, for at most the given seconds; tells whether it held. Pieces
    // that hazard picks are removed as they come, so that none ends the game by chance.
    public static bool Until (Func<bool> done, float seconds, Func<GameObject, bool> hazard = null) {
        for (var i = 0; i < seconds * 60; i++) {
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D> ()) {
                if (hazard != null && hazard (body.gameObject)) Object.Destroy (body.gameObject);
            }
            if (done ()) return true;
            Engine.Frame ();
        }
        return done ();
    }

    // Where chance decides a spawn: runs frames until a moving piece that wanted picks is in play.
    public static GameObject Spawned (Func<GameObject, bool> wanted, Func<GameObject, bool> hazard = null) {
        GameObject found = null;
        Assert.True (Until (() => (found = Object.FindObjectsOfType<Rigidbody2D> ().Select (b => b.gameObject).FirstOrDefault (wanted)) != null, 150, hazard));
        return found;
    }

    // Puts the piece where the player is, as the player's next move would.
    public static void Catch (GameObject piece, GameObject player = null) {
        piece.transform.position = (player ?? Player).transform.position;
        Engine.Frame ();
    }

    // A hazard that reaches the player ends the game: another scene is loaded.
    public static void Ends (GameObject hazard, GameObject player = null) {
        var scene = Scene;
        Catch (hazard, player);
        Assert.True (Until (() => Scene != scene, 0.1f));
    }

    // A tap turns the spin the other way: the end's steps before and after it point apart.
    public static void TapReverses (Transform end) {
        var before = end.position;
        Engine.Frame ();
        Vector2 turn = end.position - before;
        Program.Tap ();
        before = end.position;
        Engine.Frame ();
        Vector2 back = end.position - before;
        Assert.True (turn.x * back.x + turn.y * back.y < 0);
    }

    public static string Scene => SceneManager.GetActiveScene ().name;

    public static GameUI Hud => GameObject.Find ("GameUI").GetComponent<GameUI> ();

    public static GameObject Player => GameObject.Find ("Player");
}
