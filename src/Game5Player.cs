/*
 * Switches the player between an upper and a lower rail. Input starts a move at speed 2.5 toward
 * the other rail, and reaching an "Up" or "Down" trigger stops it and re-arms the next switch.
 * Score triggers add to the score and Death triggers end the round.
 */
using UnityEngine;


public class Game5Player : MonoBehaviour
{
    public bool canChange = true;
    public bool isUp = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.name)
        {
            case "Up":
                canChange = true;
                isUp = true;
                // Stopping here leaves the player resting on the rail until the next input.
                gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0); 
                break;

            case "Down":
                canChange = true;
                isUp = false;
                gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                break;

            case "Score":
                Destroy(collision.gameObject);
                GameObject.Find("Main").GetComponent<BaseMain>().GetScore();
                break;

            case "Death":
                GameObject.Find("Main").GetComponent<BaseMain>().NextGame();
                break;

            default:
                break;
        }
        
        
    }

    /// <summary>
    /// canChange is cleared on every call, so later inputs are ignored until the player lands on a
    /// rail.
    /// </summary>
    public void Action()
    {
        Debug.Log("Action");
        if (canChange)
        {
            if (isUp== true)
            {
                gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -2.5f);
            }
            else
            {
                gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 2.5f);
            }
        }
        canChange = false;
    }
}
