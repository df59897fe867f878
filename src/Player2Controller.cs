/*
 * Paces the player left and right at speed 2 between x = -2 and 2, reversing at the edges or when
 * Game2Main flips isLeft. Touched cubes are sorted by tag into scoring explosions and round-ending
 * hazards.
 */
using DG.Tweening;
using UnityEngine;

public class Player2Controller : MonoBehaviour
{
    public bool isLeft;
    // Start is called before the first frame update
    private void Start()
    {
        isLeft = true;
    }

    // Update is called once per frame
    private void Update()
    {
        // Velocity is reassigned every frame from isLeft, so a flip takes effect on the next
        // frame.
        if (isLeft)
        {
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(-2, 0);
        }
        else
        {
            gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(2, 0);
        }
        // The bounds are checked after the velocity is set, so a reversal takes effect on the
        // following frame.
        if (gameObject.transform.position.x <= -2)
        {
            isLeft = false;
        }
        if (gameObject.transform.position.x > 2)
        {
            isLeft = true;
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.tag)
        {
            case "Player":
                GameObject.Find("Main").GetComponent<BaseMain>().GetScore();
                collision.GetComponent<CubeLifeTime>().Explode();
                break;

            case "Death":
                GameObject.Find("Main").GetComponent<BaseMain>().NextGame();
                break;

            default:
                break;
        }
    }
}
