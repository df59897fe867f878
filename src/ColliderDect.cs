/*
 * Reacts to the ball's trigger contacts by tag. A Respawn contact stops the ball and lets it
 * resume orbiting. A Finish contact sends the ball back, scores and removes the target. Leaving a
 * Death area ends the round.
 */
using UnityEngine;


public class ColliderDect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag=="Respawn")
        {   
            // Velocity is zeroed before Rotate is re-enabled, so the ball no longer drifts while
            // Rotate moves it.
            gameObject.GetComponent<Rigidbody2D>().velocity=new Vector2(0,0);
            gameObject.GetComponent<Rotate>().enabled = true;
            gameObject.GetComponent<TailLine>().isOn = false;
        }

        if (collision.gameObject.tag == "Finish")
        {
            gameObject.GetComponent<Fly>().BallBack();
            GameObject.Find("Main").GetComponent<Game1Main>().GetScore();
            collision.gameObject.GetComponent<TargetLife>().DestroySelf();
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag=="Death")
        {   
            GameObject.Find("Main").GetComponent<BaseMain>().NextGame();
        }
    }
}
