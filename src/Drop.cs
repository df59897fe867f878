using UnityEngine;


public class Drop : MonoBehaviour
{
    public float speed = 1;
    // Start is called before the first frame update
    void Start()
    {
        Init();
    }

    /// <summary>
    /// sp sets the downward speed; Start always passes the default of 1, so the public speed field
    /// is not used here.
    /// </summary>
    public void Init(float sp = 1)
    {
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -sp);
    }
}
