/*
 * Moves the player in a straight line toward its current target at speed 2. Trigger names track
 * whether it overlaps the "Next" target, and leaving the "Inner" area ends the round.
 */
using UnityEngine;


public class Game3Player : MonoBehaviour
{
    public GameObject nextTarget;
    public bool isIn = false;
    void Start()
    {
        // Called without an argument, so nextTarget must already be assigned before the first
        // frame.
        SetTarget();
        isIn = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetTarget(GameObject next = null)
    {
        // A null argument keeps the existing target and only re-aims the velocity.
        if (next != null)
        nextTarget = next;
        gameObject.GetComponent<Rigidbody2D>().velocity = (nextTarget.transform.position - gameObject.transform.position).normalized*2;
    }

    public void OnTriggerExit2D(Collider2D collision)
    {
        Debug.LogError(collision.name);
        switch (collision.name)
        {
            case "Inner":
                GameObject.Find("Main").GetComponent<BaseMain>().NextGame();
                 break;

            case "Next":
                isIn = false;
                gameObject.GetComponent<SpriteRenderer>().color = new Color(247 / 255f, 210 / 255f, 0 / 255f);
                break;

            default:
                break;
        }
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.name)
        {
            case "Next":
                isIn = true;
                gameObject.GetComponent<SpriteRenderer>().color = Color.green;
                break;

            default:
                break;
        }
    }
}
