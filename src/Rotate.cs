using UnityEngine;

public class Rotate : MonoBehaviour
{
    public float Speed = 2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Orbits the origin around the z axis by Speed degrees each frame, so the orbit rate
        // depends on the frame rate.
        gameObject.transform.RotateAround(new Vector3(0, 0, 0), new Vector3(0, 0, 1), Speed);
    }

    public void SetSpeed(float inSpeed)
    {
        Speed = inSpeed;
    }
}
