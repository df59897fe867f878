/*
 * On each timed action, drops a Box at x = -2 or 2, or on every fifth action a Score at the
 * centre. All drop from y = 6 and are destroyed after ten seconds, and input reverses the player's
 * rotation.
 */
using UnityEngine;

public class Game4Main : BaseMain
{
    GameObject boxPrefabs;
    GameObject ScorePrefabs;
    int index;
    public override void InitGame()
    {
        base.InitGame();
        timeInternal = 2f;
        boxPrefabs = Resources.Load<GameObject>("Prefabs/Box4");
        ScorePrefabs = Resources.Load<GameObject>("Prefabs/Score4");
    }

    public override void TimeAction()
    {
        base.TimeAction();
        // index is incremented before the test, so actions 1 to 4 spawn boxes and action 5 spawns
        // the score.
        index++;
        if (index%5==0)
        {   
            GameObject score = Instantiate(ScorePrefabs);
            score.transform.position = new Vector3(0, 6, 0);
            score.name = "Score";
            Destroy(score,10);
        }
        else
        {
            GameObject box = Instantiate(boxPrefabs);
            // Splits roughly evenly between the left and right columns.
            if (Random.Range(-1f, 1f) <= 0)
            {
                box.transform.position = new Vector3(-2f, 6, 0);
            }
            else
            {
                box.transform.position = new Vector3(2f, 6, 0);
            }
            box.name = "Box";
            Destroy(box, 10);
        }
    }

    public override void GameAction()
    { 
        base.GameAction();
        GameObject.Find("Player").GetComponent<RotateSelf>().isLeft = !GameObject.Find("Player").GetComponent<RotateSelf>().isLeft;
    }

}
