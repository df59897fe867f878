/*
 * Keeps a single "Next" target alive. Each score replaces it with a new one and re-aims the player
 * toward it, and input scores only while the player is inside the target.
 */
using UnityEngine;

public class Game3Main : BaseMain
{
    public override void GetScore()
    {
        base.GetScore();
        Destroy(GameObject.Find("Next"));
        GameObject next = Instantiate(Resources.Load<GameObject>("Prefabs/Next"));
        next.transform.position = GetNextPos();
        GameObject.Find("Player").GetComponent<Game3Player>().SetTarget(next);
        next.name = "Next";
        Debug.Log("getScore");
    }

    public override void GameAction()
    {
        base.GameAction();
        if (GameObject.Find("Player").GetComponent<Game3Player>().isIn)
        {   
            GetScore();
            return;
        }
        Debug.LogError("Wrong Input");
    }

    public Vector3 GetNextPos()
    {
        Vector3 nextPos = new Vector3(Random.Range(-2f,2f), Random.Range(-2f, 2f), 0);
        // A sqrMagnitude of 4 or less means within 2 units of the player, so the position is drawn
        // again until it lies farther away.
        if ((nextPos-GameObject.Find("Player").transform.position).sqrMagnitude <= 4)
        {
            return GetNextPos();
        }
        else
        {
            return nextPos;
        }
    }
}
