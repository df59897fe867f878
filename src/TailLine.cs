/*
 * While isOn, drops a fading tail copy at the object's position every interval.
 */
using UnityEngine;

public class TailLine : MonoBehaviour {
    public bool isOn;
    float realTime;
    public float timeInternal = 0.1f;
    public GameObject singleTail;
    // Use this for initialization
    void Start () {
        // This overwrites any prefab assigned in the inspector.
        singleTail = Resources.Load<GameObject> ("Prefabs/SingleTail");
    }

    // Update is called once per frame
    void Update () {
        if (isOn) {
            realTime += Time.deltaTime;
            if (realTime > timeInternal) {
                realTime = 0;

                var single = GameObject.Instantiate (singleTail);
                // Each copy takes the sprite's current colour, so colour changes show along the
                // trail.
                single.GetComponent<SpriteRenderer> ().color = gameObject.GetComponent<SpriteRenderer> ().color;

                single.transform.position = gameObject.transform.position;
            }
        }
    }
}
