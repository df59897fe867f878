/*
 * On each timed action, spawns a cube flying in a random direction at speed 2. Each input reverses
 * the player's rotation.
 */
using UnityEngine;

public class Game7Main : BaseMain
{
    GameObject cubePrefab;
    public override void InitGame()
    {
        base.InitGame();
        timeInternal = 0.5f;
        cubePrefab = Resources.Load<GameObject>("Prefabs/Game7Cube");
    }
    public override void GameAction()
    {
        base.GameAction();
        GameObject.Find("Player").GetComponent<RotateSelf>().isLeft = !GameObject.Find("Player").GetComponent<RotateSelf>().isLeft;
    }

    public override void TimeAction()
    {
        base.TimeAction();
        
        GameObject cube = Instantiate(cubePrefab);
        // The random vector is normalized before scaling, so cubes move at speed 2 whatever their
        // direction.
        cube.GetComponent<Rigidbody2D>().velocity = new Vector2(Random.Range(-1f, 1f), Random.Range(-1f, 1f)).normalized * 2;
        // Only a roll of 1 out of 1 to 4 makes a Score cube.
        if (Random.Range(1,5)<2)
        {
            cube.name = "Score";
            cube.GetComponent<SpriteRenderer>().color = new Color(245f/255f, 22f / 255f, 59f / 255f, 1);
        }
        else
        {
            cube.name = "Death";
        }

        
    }
}
