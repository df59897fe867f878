/*
 * Gives each falling cube a random role and motion. About three in ten become scoring
 * "Player"-tagged cubes and the rest become "Death" hazards. Each cube drifts and spins, shrinks
 * once it drops below y = -2, and is destroyed after ten seconds.
 */
using DG.Tweening;
using UnityEngine;

public class CubeLifeTime : MonoBehaviour
{
    private bool Change = false;
    private float speed;
    // Start is called before the first frame update
    void Start()
    {
        // Horizontal speed is -x/4, which pulls cubes toward the centre: a cube spawned at x = 2
        // moves at -0.5.
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(-gameObject.transform.position.x / 4,Random.Range(-2f,-1f));
        if (Random.Range(0f,10f)<3)
        {
            gameObject.tag = "Player";
            gameObject.name = "BlueCube";
            gameObject.GetComponent<SpriteRenderer>().color = new Color(2 / 255f, 184 / 255f, 1);
            Debug.LogError("Player");
        }
        else
        {
            gameObject.tag = "Death";
        }
        Destroy(gameObject, 10);
        speed = Random.Range(-1f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.transform.position.y<-2&!Change)
        {
            // Change keeps the shrink tween from being restarted on every later frame.
            Change = true;
            gameObject.transform.DOScale(0,0.5f);
        }
        gameObject.transform.Rotate(new Vector3(0, 0, 1), speed);
    }

    public void Explode()
    {
        gameObject.transform.DOScale(0,0.5f);
        gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }
}
