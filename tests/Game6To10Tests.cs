/*
 * Covers Game6 to Game10, one test each. Most tests use Play.Spawned to wait for a random piece,
 * Catch to score it against the player or another object, and Ends to check that a hazard changes
 * the scene. Paddle and colour games also call TapReverses, which requires the displacement before
 * a tap and the displacement after it to point in opposite directions. Predicates that always
 * return false are used to run Until for its full time as a sampling loop.
 */
using System;
using UnityEngine;
using Xunit;

public class Game6To10Tests
{
    [Fact]
    public void Game6PlayerLoopsTheSquareATapOnTheTargetScoresAndMovesItAMissEnds () {
        Play.Open ("Game6");
        var player = Play.Player.GetComponent<Game6Player> ();
        float top = 0, left = 0, bottom = 0;
        // The predicate always returns false, so the loop runs the full 8 seconds (480 frames). In
        // every frame, |x| + |y| must equal 2.2 to two decimals, which means a diamond path with
        // corners at ±2.2 on the axes. Reaching top 2.2, left -2.2 and bottom -2.2 shows the
        // player went round it.
        Play.Until (() => {
            var p = player.transform.position;
            Assert.Equal (2.2f, Math.Abs (p.x) + Math.Abs (p.y), 2);
            top = Math.Max (top, p.y);
            left = Math.Min (left, p.x);
            bottom = Math.Min (bottom, p.y);
            return false;
        }, 8);
        Assert.Equal (2.2f, top, 2);
        Assert.Equal (-2.2f, left, 2);
        Assert.Equal (-2.2f, bottom, 2);
        Assert.True (Play.Until (() => player.isIn, 30));
        var target = GameObject.Find ("Game6End");
        Program.Tap ();
        Engine.Frame ();
        Assert.Equal (1, Play.Hud.GetScore ());
        // A scoring tap replaces the target with a new Game6End object.
        Assert.NotSame (target, GameObject.Find ("Game6End"));
        Assert.True (Play.Until (() => !player.isIn, 8));
        Program.Tap ();
        // Once the player is outside, a tap must change the scene within 0.1 seconds, which is 6
        // frames.
        Assert.True (Play.Until (() => Play.Scene != "Game6", 0.1f));
    }

    [Fact]
    public void Game7PiecesFlyOutScorePiecesScoreOthersEndATapReverses () {
        Play.Open ("Game7");
        var paddle = GameObject.Find ("Paddle");
        // This takes the first moving body present. The hazard test is always false, so nothing is
        // destroyed.
        var first = Play.Spawned (o => true, o => false);
        var velocity = first.GetComponent<Rigidbody2D> ().velocity;
        // A squared speed of 4 means the pieces fly at speed 2.
        Assert.Equal (4, velocity.sqrMagnitude, 3);
        // Position equal to velocity × deltaTime means the piece spawned at the origin and has
        // moved one frame.
        Assert.Equal (velocity * Time.deltaTime, (Vector2) first.transform.position);
        Play.Catch (Play.Spawned (o => o.name == "Score", o => o.name == "Death"), paddle);
        Assert.Equal (1, Play.Hud.GetScore ());
        Play.TapReverses (paddle.transform);
        Play.Ends (Play.Spawned (o => o.name == "Death"), paddle);
    }

    [Fact]
    public void Game8WallsReflectTheBallATapFlipsItsVerticalDirectionPiecesScoreOrEnd () {
        Play.Open ("Game8");
        var body = Play.Player.GetComponent<Rigidbody2D> ();
        Engine.Frame ();
        var before = body.velocity;
        Program.Tap ();
        // A tap keeps the horizontal speed and negates the vertical speed, compared to four
        // decimals.
        Assert.Equal (before.x, body.velocity.x, 4);
        Assert.Equal (-before.y, body.velocity.y, 4);
        bool left = false, right = false, up = false, down = false;
        // For 12 seconds every body except the ball is destroyed. Each frame the speed must stay 2
        // and the ball must stay within |x|, |y| ≤ 2.4. A flag is set when the ball is beyond 2 on
        // one side while moving away from that side, which shows that wall reflected it.
        Play.Until (() => {
            var p = body.transform.position;
            Assert.Equal (4, body.velocity.sqrMagnitude, 3);
            Assert.InRange (Math.Max (Math.Abs (p.x), Math.Abs (p.y)), 0, 2.4f);
            left |= body.velocity.x > 0 && p.x < -2;
            right |= body.velocity.x < 0 && p.x > 2;
            down |= body.velocity.y > 0 && p.y < -2;
            up |= body.velocity.y < 0 && p.y > 2;
            return false;
        }, 12, o => o != Play.Player);
        Assert.True (left && right && up && down);
        Play.Catch (Play.Spawned (o => o.name == "Score", o => o.name == "Death"));
        Assert.Equal (1, Play.Hud.GetScore ());
        Play.Ends (Play.Spawned (o => o.name == "Death"));
    }

    [Fact]
    public void Game9TapsStepThroughTheLanesScoreRowsScoreOthersEnd () {
        Play.Open ("Game9");
        // Each tap is followed by 0.6 seconds (36 frames) with every body destroyed, and x is then
        // checked to two decimals. The order -1, 0, 1, 0, -1 expects the lanes to be walked back
        // and forth.
        foreach (var lane in new[] { -1, 0, 1, 0, -1 }) {
            Program.Tap ();
            Play.Until (() => false, 0.6f, o => true);
            Assert.Equal (lane, Play.Player.transform.position.x, 2);
        }
        // Each row is a parent object. Rows whose first child is named "Death" are destroyed, and
        // the "Score" child itself is moved onto the player.
        Play.Catch (Play.Spawned (o => o.transform.GetChild (0).name == "Score", o => o.transform.GetChild (0).name == "Death").transform.GetChild (0).gameObject);
        Assert.Equal (1, Play.Hud.GetScore ());
        // This time the hazard is the row's second child named "Death".
        Play.Ends (Play.Spawned (o => o.transform.GetChild (1).name == "Death").transform.GetChild (1).gameObject);
    }

    [Fact]
    public void Game10PiecesScoreInTheFirstChildsColourOrEndATapReverses () {
        Play.Open ("Game10");
        var red = GameObject.Find ("Red");
        // A scoring piece takes the colour of Red and moves left at a speed between 1 and 2.
        var score = Play.Spawned (o => o.name == "Score", o => o.name == "Box");
        Assert.Equal (red.GetComponent<SpriteRenderer> ().color, score.GetComponent<SpriteRenderer> ().color);
        Assert.InRange (score.GetComponent<Rigidbody2D> ().velocity.x, -2, -1);
        Play.Catch (score, red);
        Assert.Equal (1, Play.Hud.GetScore ());
        Play.TapReverses (red.transform);
        // A Box caught by Blue instead of Red ends the game.
        Play.Ends (Play.Spawned (o => o.name == "Box"), GameObject.Find ("Blue"));
    }
}
