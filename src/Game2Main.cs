/*
 * Toggles the player's walking direction on input. On each timed action it drops a cube from y = 6
 * at a random x between -2.5 and 2.5.
 */
using UnityEngine;

public class Game2Main : BaseMain
{
    public GameObject Player;
    public override void InitGame()
    {
        base.InitGame();
        timeInternal = 1f;
    }
    /// <summary>
    /// Only forwards to the base, and GetScore below does the same.
    /// </summary>
    public override void Update()
    {
        base.Update();
    }

    public override void GetScore()
    {
        base.GetScore();
    }

    public override void GameAction()
    {
        Player.GetComponent<Player2Controller>().isLeft = !Player.GetComponent<Player2Controller>().isLeft;
    }

    public override void TimeAction()
    {
        base.TimeAction();
        GameObject cube = Instantiate(Resources.Load<GameObject>("Prefabs/cube"));
        cube.transform.position = new Vector3(Random.Range(-2.5f, 2.5f), 6, 0);
    }
}
