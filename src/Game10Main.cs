/*
 * Spawns cubes at the right edge on each timed action, and flips the player's rotation direction
 * on each input.
 */
using UnityEngine;

public class Game10Main : BaseMain
{
    GameObject Prefab;
    public override void InitGame()
    {
        base.InitGame();
        Prefab=Resources.Load<GameObject>("Prefabs/Game10Cube");
        timeInternal = 1.5f;
    }

    public override void TimeAction()
    {
        base.TimeAction();
        GameObject cur = GameObject.Instantiate(Prefab);
        cur.transform.position = new Vector2(3.5f, Random.Range(-2f, 2f));
        // Random.Range(1,5) returns 1 to 4 and only 1 passes, so one cube in four is a Score cube.
        // It is tinted to match the player's first child.
        if (Random.Range(1,5) < 2)
        {
            cur.name = "Score";
            cur.GetComponent<SpriteRenderer>().color = GameObject.Find("Player").transform.GetChild(0).GetComponent<SpriteRenderer>().color;
        }
        else
        {
            cur.name = "Box";
        }
        // Leftward speed is between 1 and 2 units per second.
        cur.GetComponent<Rigidbody2D>().velocity = new Vector2(Random.Range(-2f, -1f), 0);
        Destroy(cur, 10);
    }
    public override void GameAction()
    {
        base.GameAction();
        GameObject.Find("Player").GetComponent<RotateSelf>().isLeft = !GameObject.Find("Player").GetComponent<RotateSelf>().isLeft;
    }
}
