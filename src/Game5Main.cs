/*
 * Spawns cubes with a random horizontal drift between -1 and -0.5, and passes each input on to the
 * player's Action.
 */
using UnityEngine;

public class Game5Main : BaseMain
{
    GameObject CubePrefab;
    public override void InitGame()
    {
        base.InitGame();
        CubePrefab = Resources.Load<GameObject>("Prefabs/Game5Cube");
        timeInternal = 2.5f;
    }

    public override void TimeAction()
    {
        base.TimeAction();
        GameObject cube = Instantiate(CubePrefab);
        cube.GetComponent<Game5Cube>().speed = Random.Range(-1f, -0.5f);
        // Random.Range(-1,5) returns -1 to 4 and only -1 makes a Score cube, so about one cube in
        // six scores.
        if (Random.Range(-1,5)<0)
        {   
            cube.name = "Score";
            cube.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 193f / 255f, 7f/255f, 1);
        }
        else
        {
            cube.name = "Death";
        }
        
    }

    public override void GameAction()
    {
        base.GameAction();
        GameObject.Find("Player").GetComponent<Game5Player>().Action();
    }
}
