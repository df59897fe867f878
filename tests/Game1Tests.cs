/*
 * Drives the orbiting ball of the Game1 scene through the Play helpers. Each launch first waits
 * until the ball is orbiting, then taps when it crosses a chosen half of the x axis. The tests
 * then check the score, the HUD and which scene is active. LaunchAt is shared by all three tests:
 * side 1 is the launch that scores and side -1 the launch that ends the game.
 */
using UnityEngine;
using Xunit;

public class Game1Tests
{
    /// <summary>
    /// Holds only while the Rotate script is enabled and the body is not moving, that is, while the
    /// ball is carried round rather than flying.
    /// </summary>
    static bool Orbiting => Play.Player.GetComponent<Rotate> ().enabled && Play.Player.GetComponent<Rigidbody2D> ().velocity.sqrMagnitude == 0;

    // Waits for the ball to sweep past the given side of the x axis, then taps.
    static void LaunchAt (float side) {
        Assert.True (Play.Until (() => Orbiting, 1));
        // Multiplying by side lets one condition serve both halves: side 1 needs x > 0 and side -1
        // needs x < 0. The |y| < 0.04 bound makes the tap land near the axis crossing. Four
        // seconds gives at most 240 frames.
        Assert.True (Play.Until (() => Play.Player.transform.position.x * side > 0 && System.Math.Abs (Play.Player.transform.position.y) < 0.04f, 4));
        Program.Tap ();
    }

    [Fact]
    public void HudShowsTheBestAndTheScoreAndPassesTheTapOn () {
        // Restart keeps the PlayerPrefs file, unlike Open, so the best of 7 saved under the scene
        // name is what the HUD reads.
        PlayerPrefs.SetInt ("Game1", 7);
        Play.Restart ("Game1");
        Assert.Equal ("0", Play.Hud.Score.text);
        Assert.Equal ("Max:7", Play.Hud.MaxScore.text);
        LaunchAt (1);
        Assert.False (Play.Player.GetComponent<Rotate> ().enabled);
        // Calling BaseMain.GetScore directly adds one point without a catch, so the HUD should
        // report 1.
        GameObject.Find ("Main").GetComponent<BaseMain> ().GetScore ();
        Assert.Equal (1, Play.Hud.GetScore ());
        // Reloads the game by build index. There must still be exactly one GameUI afterwards, and
        // its score must be back at 0.
        UnityEngine.SceneManagement.SceneManager.LoadScene (1);
        Engine.Frame ();
        Assert.Single (Object.FindObjectsOfType<QFramework.Example.GameUI> ());
        Assert.Equal (0, Play.Hud.GetScore ());
    }

    [Fact]
    public void LaunchThatHitsScoresAndTheBallReturnsToItsOrbit () {
        Play.Open ("Game1");
        LaunchAt (1);
        Assert.True (Play.Until (() => Play.Hud.GetScore () == 1, 1));
        Assert.NotNull (GameObject.Find ("SingleTail(Clone)"));
        Assert.True (Play.Until (() => Orbiting, 1));
        // A squared distance between 1 and 1.44 puts the ball back at a radius between 1 and 1.2
        // from the origin.
        Assert.InRange (Play.Player.transform.position.sqrMagnitude, 1, 1.2f * 1.2f);
    }

    [Fact]
    public void LaunchThatMissesEndsTheGame () {
        Play.Open ("Game1");
        LaunchAt (-1);
        Assert.True (Play.Until (() => Play.Scene != "Game1", 2));
    }
}
