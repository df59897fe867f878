/*
 * On each timed action, launches a cube from x = 3 moving left at 1 to 2 units per second, named
 * Score or Death and given a random spin direction. Input reflects the player's bounce.
 */
using UnityEngine;

public class Game8Main : BaseMain
{
    GameObject Prefab;
    public override void InitGame()
    {
        base.InitGame();
        Prefab = Resources.Load<GameObject>("Prefabs/Game8Cube");
        timeInternal = 1.5f;
    }

    public override void GameAction()
    {
        base.GameAction();
        GameObject.Find("Player").GetComponent<Game8Player>().Reflect();
    }

    public override void TimeAction()
    {
        base.TimeAction();
        GameObject cur = GameObject.Instantiate(Prefab);
        Vector2 newVec = new Vector2(3, Random.Range(-2f, 0.5f));
        // Only a roll of 1 out of 1 to 4 makes a Score cube.
        if (Random.Range(1,5)<2)
        {
            cur.name = "Score";
            cur.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 193f / 255f, 7f / 255f, 1);
        }
        else
        {
            cur.name = "Death";
        }
        cur.transform.position = newVec;
        cur.GetComponent<Rigidbody2D>().velocity = new Vector2(Random.Range(-2f, -1f), 0);
        // The spin direction is chosen with even odds.
        if (Random.Range(-1f,1f)<0)
        {
            cur.GetComponent<RotateAroundSelf>().isLeft = true;
        }
        else
        {
            cur.GetComponent<RotateAroundSelf>().isLeft = false;
        }
        Destroy(cur,10);
    }
}
