using UnityEngine;


public class Fly : MonoBehaviour
{
    public bool isFly = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isFly)
        {   
            BallFly();
            // Cleared right after launching, so setting isFly gives exactly one launch.
            isFly = false;
        }

        
    }
    void BallFly()
    {   
        // Launches the ball straight away from the origin at speed 4; a ball sitting exactly at
        // the origin gets a zero direction.
        GetComponent<Rigidbody2D>().velocity=(this.gameObject.transform.position-new Vector3(0,0,0)).normalized*4;
        GetComponent<TailLine>().isOn = true;
    }

    public void BallBack()
    {
        // Same speed of 4 but reversed, sending the ball back toward the origin.
        GetComponent<Rigidbody2D>().velocity = (this.gameObject.transform.position - new Vector3(0, 0, 0)).normalized * -4;
    }


}
