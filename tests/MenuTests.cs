/*
 * Menu scene tests. One checks that the start tap loads Game1 with its menu panel gone and a score
 * of 0. The other samples the x scale of the Strength bar frame by frame to check its tween.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StartButtonEntersGame1WhoseStartHidesTheMenu () {
        Play.Open ("Menu");
        Assert.NotNull (GameObject.Find ("MainPanel"));
        Program.Tap ();
        Engine.Frame ();
        Assert.Equal ("Game1", Play.Scene);
        Assert.Null (GameObject.Find ("MainPanel"));
        Assert.Equal ("0", Play.Hud.Score.text);
    }

    [Fact]
    public void StrengthSwingsLinearlyBetweenItsLowAndHigh () {
        Play.Open ("Menu");
        var bar = GameObject.Find ("Strength").transform;
        var low = bar.localScale.x;
        // The rest width lies between 0.1 and 0.2.
        Assert.InRange (low, 0.1f, 0.2f);
        // Waits up to 1.2 seconds for the bar to start growing.
        Assert.True (Play.Until (() => bar.localScale.x > low, 1.2f));
        var widths = new List<float> ();
        // Records 180 widths, one per frame over 3 seconds.
        Play.Until (() => { widths.Add (bar.localScale.x); return false; }, 3);
        // Equal steps each frame while it grows: a linear tween.
        Assert.Equal (widths[10] - widths[0], widths[20] - widths[10], 4);
        // The widest point lies between 0.3 and 0.4.
        Assert.InRange (widths.Max (), 0.3f, 0.4f);
        // From the 60th sample on, after one second, the bar must shrink back to exactly its rest
        // width.
        Assert.Equal (low, widths.Skip (60).Min (), 4);
    }
}
