using UnityEngine;


public class Game5Cube : MonoBehaviour
{
    public bool isUp = false;
    public bool canChange = true;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        // Starts moving upward; the "Up" and "Down" triggers then bounce it between them.
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 1);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.name)
        {
            case "Up":
                // Each bounce reverses the vertical speed of 1 and adds the horizontal drift, so
                // the cube zigzags sideways.
                gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1)+new Vector2(speed,0);
                // canChange is set here but nothing reads it.
                canChange = true;
                break;

            case "Down":
                gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 1) + new Vector2(speed, 0);
                canChange = true;
                break;

            default:
                break;
        }
        
        
    }
}
