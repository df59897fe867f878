/*
 * Target whose DestroySelf reveals its first child, hides its own sprite, then removes itself.
 */
using UnityEngine;
using DG.Tweening;
using QFramework;
using QFramework.Example;

public class TargetLife : BaseLife {
    protected override void Start () {
        base.Start ();
    }

    public void DestroySelf () {
        // The first child is assumed to exist. It is shown during the 0.5-second delay before
        // destruction.
        transform.GetChild (0).gameObject.SetActive (true);
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        Destroy (gameObject,0.5f);
    }

    protected override void GameObjInit () {
        base.GameObjInit ();
    }
}
