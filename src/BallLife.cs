/*
 * Runs the base object setup, then re-enables the ball's Rotate component.
 */
using UnityEngine;
using DG.Tweening;

public class BallLife : BaseLife
{
    protected override void GameObjInit()
    {
        base.GameObjInit();
        this.gameObject.GetComponent<Rotate>().enabled = true;
    }
}
