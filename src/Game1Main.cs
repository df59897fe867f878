/*
 * Orbit-shot game built on BaseMain. It starts with one target ball and spawns a new target on a
 * circle of radius 2.35 each time a point is scored. As the score climbs, new targets orbit
 * faster. A button press releases the player from its rotation into flight.
 */
using UnityEngine;

public class Game1Main : BaseMain {
    float realTime;

    float timeInternal = 3f;

    public GameObject TargetBall;
    public GameObject Player;
    // Use this for initialization
    public override void InitGame () {
        base.InitGame ();

        var ball = GameObject.Instantiate (Resources.Load<GameObject> ("Prefabs/TargetBall"));
        ball.transform.position = new Vector3 (2.35f, 0);
        // The first target is placed on the circle's right edge with zero speed.
        ball.GetComponent<BaseLife> ().speed = 0;
    }

    void SetSpeed () {
        Debug.Log ("SetSpeed");
        TargetBall.GetComponent<Rotate> ().SetSpeed (Random.Range (-0.1f, 0.1f));
    }
    public override void GetScore () {
        base.GetScore ();
        var ball = GameObject.Instantiate (Resources.Load<GameObject> ("Prefabs/TargetBall"));
        // A random point in the square is normalised, then scaled onto the 2.35 circle. If both
        // draws are zero, the ball lands at the centre.
        ball.transform.position = 2.35f * new Vector2 (Random.Range (-1.0f, 1f), Random.Range (-1.0f, 1f)).normalized;

        // At scores up to 3 the prefab's Rotate setting is left unchanged. From 4 to 5 the speed
        // range is ±0.2, from 6 to 10 it is ±0.4, and above 10 it is ±0.6. For example, score 7
        // draws from (-4, 4) and divides by 10.
        if (score > 3) {
            if (score <= 5) {
                ball.GetComponent<Rotate> ().enabled = true;
                ball.GetComponent<Rotate> ().Speed = Random.Range (-2f, 2f) / 10;
            } else if (score <= 10) {
                ball.GetComponent<Rotate> ().enabled = true;
                ball.GetComponent<Rotate> ().Speed = Random.Range (-4f, 4f) / 10;
            } else {
                ball.GetComponent<Rotate> ().enabled = true;
                ball.GetComponent<Rotate> ().Speed = Random.Range (-6f, 6f) / 10;
            }
        }

        TargetBall = ball;
    }

    public override void GameAction () {
        base.GameAction ();
        
        Debug.Log ("GameAction");
        // Flight starts only while the player is still rotating, so pressing again mid-flight does
        // nothing.
        if (Player.GetComponent<Rotate> ().enabled) {
            Player.GetComponent<Rotate> ().enabled = false;
            Player.GetComponent<Fly> ().isFly = true;
        }
    }
}
