/*
 * Moves the player between three lanes at x = -1, 0 and 1 on input. On each timed action it drops
 * a two-part cube into one of those lanes, with both parts named Score or Death.
 */
using DG.Tweening;
using UnityEngine;

public class Game9Main : BaseMain
{
    GameObject Prefab;
    int pos = 0;
    bool isRight = false;
    public override void InitGame()
    {
        base.InitGame();
        Prefab=Resources.Load<GameObject>("Prefabs/Game9Cube");
    }

    public override void TimeAction()
    {
        base.TimeAction();
        GameObject cur = GameObject.Instantiate(Prefab);
        cur.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1);
        // The integer Random.Range(-1, 2) returns -1, 0 or 1, matching the player's lanes.
        cur.transform.position = new Vector2(Random.Range(-1, 2), 5);
        if (Random.Range(1,5)<2)
        {
            cur.transform.GetChild(0).name = "Score";
            cur.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(255f/255f, 110f/255f, 64f/255f, 1);
            cur.transform.GetChild(1).name = "Score";
            cur.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(255f / 255f, 110f / 255f, 64f / 255f, 1);
        }
        else
        {
            cur.transform.GetChild(0).name = "Death";
            cur.transform.GetChild(1).name = "Death";
        }
        Destroy(cur, 10);
    }

    public override void GameAction()
    {
        base.GameAction();
        GameObject player = GameObject.Find("Player");
        // pos and isRight form a cycle that always passes back through the centre. Starting at 0
        // with isRight false, inputs give -1, 0, 1, 0, -1 and so on.
        if (pos == 0)
        {
            if (isRight)
                pos ++ ;
            else
                pos -- ;
        }
        else if (pos == 1)
        {
            pos = 0;
            isRight = false;
        }else
        {
            pos = 0;
            isRight = true;
        }
        player.transform.DOMoveX(pos, 0.5f);
    }
}
