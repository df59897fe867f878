using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part: opens a scene (the menu, or the one named on the command line), runs the
/// frames and passes on taps. Commands, one a line: tap, wait S, quit. After each command the screen
/// is printed as text.
/// </summary>
public static class Program
{
    public static void Main (string[] args) {
        Scenes.Open (args.Length > 0 ? args[0] : "Menu");
        for (var line = Console.ReadLine (); line != null; line = Console.ReadLine ()) {
            var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "quit") break;
            if (words[0] == "tap") Tap ();
            else if (words[0] == "wait" && words.Length > 1) Wait (float.Parse (words[1], CultureInfo.InvariantCulture));
            else {
                Console.WriteLine ("commands: tap, wait S, quit");
                continue;
            }
            Print ();
        }
    }

    // Clicks the button of the open panel.
    public static void Tap () {
        Object.FindObjectsOfType<Button> ().LastOrDefault ()?.onClick.Invoke ();
    }

    public static void Wait (float seconds) {
        for (var i = 0; i < Math.Round (seconds / Time.deltaTime); i++) Engine.Frame ();
    }

    static void Print () {
        Console.WriteLine ("== " + SceneManager.GetActiveScene ().name);
        foreach (var text in Object.FindObjectsOfType<Text> ()) Console.WriteLine ("  " + text.name + ": " + text.text);
        foreach (var sprite in Object.FindObjectsOfType<SpriteRenderer> ().Where (s => s.enabled)) {
            Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "  {0} {1} x{2:0.###} colour ({3:0}, {4:0}, {5:0})", sprite.name, (Vector2) sprite.transform.position,
                sprite.transform.localScale.x, sprite.color.r * 255, sprite.color.g * 255, sprite.color.b * 255));
        }
    }
}
