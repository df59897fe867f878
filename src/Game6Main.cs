/*
 * Places a single "Game6End" marker on the diamond path the player circles, replacing any previous
 * marker. Input scores and moves the marker when the player overlaps it, and otherwise ends the
 * round.
 */
using UnityEngine;

public class Game6Main : BaseMain
{

    GameObject endPrefab;
    public override void InitGame()
    {
        base.InitGame();
        endPrefab = Resources.Load<GameObject>("Prefabs/Game6End");
    }

    public override void TimeAction()
    {
        base.TimeAction();
        float angle = Random.Range(0, Mathf.PI * 2);
        Vector2 pos = new Vector2(0, 0);
        // Each branch solves for the point at that angle on one edge of the diamond |x| + |y| =
        // 2.2. For angle = π/4, tan = 1, which gives (1.1, 1.1).
        float tan = Mathf.Tan(angle);
        if (angle <Mathf.PI/2)
        {
            pos = new Vector2(2.2f / (tan+1 ), 2.2f / (tan+1) * tan);
        }
        else if(angle < Mathf.PI )
        {
            pos = new Vector2(2.2f / (tan -1), 2.2f / (tan -1) * tan);
        }
        else if(angle < Mathf.PI*3/2)
        {
            pos = new Vector2(-2.2f / (tan + 1), -2.2f / (tan + 1) * tan);
        }
        else
        {
            pos = new Vector2(-2.2f / (tan - 1), -2.2f / (tan - 1) * tan);
        }
        Destroy(GameObject.Find("Game6End"));
        GameObject end = GameObject.Instantiate(endPrefab);
        end.transform.position = pos;
        end.name = "Game6End";
    }

    public override void GameAction()
    {
        base.GameAction();
        if (GameObject.Find("Player").GetComponent<Game6Player>().isIn)
        {
            GetScore();
            TimeAction();
        }
        else
        {
            NextGame();
        }
    }
}
