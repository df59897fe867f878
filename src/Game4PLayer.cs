using UnityEngine;

public class Game4PLayer : MonoBehaviour
{
    // Start is called before the first frame update
    
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {   
        Debug.LogError(collision.name);
        switch (collision.name)
        {
            // Pieces are told apart by object name, which Game4Main sets when it spawns them.
            case "Score":
                Destroy(collision.gameObject);
                GameObject.Find("Main").GetComponent<BaseMain>().GetScore();
                break;

            case "Box":
                // Touching a box ends this game and moves play on to the next.
                GameObject.Find("Main").GetComponent<BaseMain>().NextGame();
                break;

            default:
                break;  
        }
        
    }
}
