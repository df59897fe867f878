/*
 * Keeps the player bouncing at a constant speed of 2 inside four walls, reflecting its direction
 * off whichever named wall it hits. Score and Death cubes add to the score or end the round, and
 * input flips the player's vertical direction.
 */
using UnityEngine;

public class Game8Player : MonoBehaviour
{
    float speed = 2;
    Vector2 normalVec;
    public Vector2 previousFramPos;
    // Start is called before the first frame update
    void Start()
    {
        // Starts moving diagonally up and to the right, at about (1.41, 1.41).
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(1, 1).normalized * speed;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        ContactPoint2D[] cs = new ContactPoint2D[1];
        collision.GetContacts(cs);
        Vector2 dir = new Vector2(0, 0);
        Vector2 normal = new Vector2(0, 0);
        // Each wall name maps to the inward normal used for the reflection. Any other name returns
        // before reflecting.
        switch (collision.name)
        {
            case "leftBox":
                normal = new Vector2(1, 0);
                break;

            case "rightBox":
                normal = new Vector2(-1, 0);
                break;

            case "upBox":
                normal = new Vector2(0, -1);
                break;

            case "downBox":
                normal = new Vector2(0, 1);
                break;
            case "Score":
                GameObject.Find("Main").GetComponent<BaseMain>().GetScore();
                Destroy(collision.gameObject);
                return;

            case "Death":
                GameObject.Find("Main").GetComponent<BaseMain>().NextGame();
                return;

            default:
                return;
        }
        
        Debug.Log(normalVec);
        dir = Vector2.Reflect(gameObject.GetComponent<Rigidbody2D>().velocity.normalized, normal);
        // Normalizing and rescaling keeps the speed at 2 after each bounce.
        gameObject.GetComponent<Rigidbody2D>().velocity = dir.normalized*speed;
    }

    public void Reflect()
    {
        // Reflecting across the normal (0, 1) negates the y component, so a direction of (0.71,
        // 0.71) becomes (0.71, -0.71) and is then scaled to speed 2.
        gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.Reflect(gameObject.GetComponent<Rigidbody2D>().velocity.normalized, new Vector2(0, 1)) * speed;
    }
}
