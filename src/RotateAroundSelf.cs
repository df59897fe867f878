/*
 * Spins the object about Z by speed degrees each frame.
 */
using UnityEngine;

public class RotateAroundSelf : MonoBehaviour {
    public bool isLeft;

    public float speed;

    // Update is called once per frame
    void Update () {
        // isLeft turns counter-clockwise. The rate is per frame, so it depends on frame rate.
        if (isLeft) {
            this.gameObject.transform.Rotate (new Vector3 (0, 0, 1), 1.0f * speed);
        } else {
            this.gameObject.transform.Rotate (new Vector3 (0, 0, 1), -1.0f * speed);
        }

    }
}
