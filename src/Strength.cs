/*
 * Power bar whose width swings back and forth between two random limits.
 */
using UnityEngine;
using DG.Tweening;

public class Strength : MonoBehaviour {
    float realTime;
    public float timeInternal = 1f;
    bool isLeft;

    float minF;
    float maxF;
    // Use this for initialization
    void Start () {
        // The two ranges never overlap, so the bar always grows between the limits.
        minF = Random.Range (0.1f, 0.2f);
        maxF = Random.Range (0.3f, 0.4f);
        gameObject.transform.localScale = new Vector3 (minF, 0.05f, 1f);
    }

    // Update is called once per frame
    void Update () {
        realTime += Time.deltaTime;
        if (realTime > timeInternal) {
            realTime = 0;
            // Each tween lasts exactly one interval, so one swing ends as the next starts.
            TimeAction ();
        }
    }

    public virtual void TimeAction () {
        // The first toggle sets isLeft true, so the bar grows first.
        isLeft = !isLeft;
        if (isLeft) {
            transform.DOScaleX (maxF, timeInternal).SetEase (Ease.Linear);
        } else {

            transform.DOScaleX (minF, timeInternal).SetEase (Ease.Linear);
        }

    }

}
