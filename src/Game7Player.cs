/*
 * Reacts to cubes by name. A Score cube adds to the score and is destroyed, and touching a Death
 * cube ends the round.
 */
using UnityEngine;


public class Game7Player : MonoBehaviour
{
    private void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.name)
        {
            case "Score":
                GameObject.Find("Main").GetComponent<BaseMain>().GetScore();
                Destroy(collision.gameObject);
                break;

            case "Death":
                GameObject.Find("Main").GetComponent<BaseMain>().NextGame();
                break;

            default:
                break;
        }
    }
}
