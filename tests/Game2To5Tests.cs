/*
 * Covers Game2 to Game5, one test each. Every test opens its scene and checks what a tap does to
 * the movement. It then uses Play.Spawned to wait for a randomly spawned scoring piece while
 * destroying hazards, so none can end the game early. Catch moves that piece onto the player to
 * earn a point. Ends finally confirms that a hazard touching the player loads another scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class Game2To5Tests
{
    [Fact]
    public void Game2BlueCubesScoreAndBurstOthersEndATapTurnsTheWalker () {
        Play.Open ("Game2");
        var body = Play.Player.GetComponent<Rigidbody2D> ();
        // The walker starts moving left at 2; one tap plus a frame must flip it to 2 to the right.
        Assert.Equal (-2, body.velocity.x);
        Program.Tap ();
        Engine.Frame ();
        Assert.Equal (2, body.velocity.x);
        // The blue cubes carry the "Player" tag. Death-tagged pieces are destroyed while waiting
        // for one to appear.
        var blue = Play.Spawned (o => o.tag == "Player", o => o.tag == "Death");
        Play.Catch (blue);
        Assert.Equal (1, Play.Hud.GetScore ());
        // Catching the cube makes its first child active.
        Assert.True (blue.transform.GetChild (0).gameObject.activeInHierarchy);
        Play.Ends (Play.Spawned (o => o.tag == "Death"));
    }

    [Fact]
    public void Game3TapInsideTheTargetScoresOutsideNotLeavingTheInnerAreaEnds () {
        Play.Open ("Game3");
        var player = Play.Player.GetComponent<Game3Player> ();
        var first = GameObject.Find ("Next");
        Program.Tap ();
        // A tap before the player is inside the target earns nothing and does not end the game.
        Assert.Equal (0, Play.Hud.GetScore ());
        Assert.True (Play.Until (() => player.isIn, 2));
        Program.Tap ();
        Assert.Equal (1, Play.Hud.GetScore ());
        var next = player.nextTarget;
        Assert.NotSame (first, next);
        // The new target must spawn more than 2 units from the player, since the squared distance
        // is above 4.
        Assert.True ((next.transform.position - player.transform.position).sqrMagnitude > 4);
        Engine.Frame ();
        // One frame later, the new target is the object found under the name "Next".
        Assert.Same (next, GameObject.Find ("Next"));
        // Without a further tap, Game3 must leave its scene within 6 seconds.
        Assert.True (Play.Until (() => Play.Scene != "Game3", 6));
    }

    [Fact]
    public void Game4EveryFifthPieceScoresDownTheMiddleBoxesEndATapReverses () {
        Play.Open ("Game4");
        var boxes = new HashSet<GameObject> ();
        // (boxes.Add (o) || true) keeps the hazard test true for every Box, so each one is
        // destroyed and recorded. When Add returns false for a box already seen, the result does
        // not change. The test expects four distinct boxes, all at |x| = 2, while the scoring
        // piece comes down x = 0.
        var score = Play.Spawned (o => o.name == "Score", o => o.name == "Box" && (boxes.Add (o) || true));
        Assert.Equal (4, boxes.Count);
        Assert.All (boxes, b => Assert.Equal (2, Math.Abs (b.transform.position.x)));
        Assert.Equal (0, score.transform.position.x);
        // Boxes keep being removed for up to 7 seconds (420 frames) until the middle piece brings
        // the score to 1.
        Assert.True (Play.Until (() => Play.Hud.GetScore () == 1, 7, o => o.name == "Box"));
        var end = GameObject.Find ("LeftEnd").transform;
        Play.TapReverses (end);
        Play.Ends (Play.Spawned (o => o.name == "Box"), end.gameObject);
    }

    [Fact]
    public void Game5TapSendsThePlayerAcrossScoreCubesScoreHazardsEnd () {
        Play.Open ("Game5");
        var body = Play.Player.GetComponent<Rigidbody2D> ();
        Program.Tap ();
        Engine.Frame ();
        // A tap gives an upward speed of 2.5. A second tap during the flight leaves it unchanged.
        Assert.Equal (2.5f, body.velocity.y);
        Program.Tap ();
        Assert.Equal (2.5f, body.velocity.y);
        Assert.True (Play.Until (() => body.velocity.y == 0, 2));
        // The player stops only after crossing above y = 1. The next tap sends it back down at
        // 2.5.
        Assert.True (Play.Player.transform.position.y > 1);
        Program.Tap ();
        Assert.Equal (-2.5f, body.velocity.y);
        Play.Catch (Play.Spawned (o => o.name == "Score", o => o.name == "Death"));
        Assert.Equal (1, Play.Hud.GetScore ());
        Play.Ends (Play.Spawned (o => o.name == "Death"));
    }
}
