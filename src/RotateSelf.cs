/*
 * Spins the object one degree per frame about Z.
 */
using UnityEngine;

public class RotateSelf : MonoBehaviour {
    public bool isLeft;

    // Update is called once per frame
    void Update () {
        // isLeft picks counter-clockwise. The rate is per frame, not per second.
        if (isLeft) {
            this.gameObject.transform.Rotate (new Vector3 (0, 0, 1), 1.0f);
        } else {
            this.gameObject.transform.Rotate (new Vector3 (0, 0, 1), -1.0f);
        }

    }
}
