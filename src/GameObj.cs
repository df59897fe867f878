using UnityEngine;


/// <summary>
/// Holds no behaviour and only marks an object with this component.
/// </summary>
public class GameObj : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
