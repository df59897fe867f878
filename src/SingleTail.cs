using UnityEngine;
using DG.Tweening;

/// <summary>
/// Trail piece that shrinks to zero over one second, then destroys itself.
/// </summary>
public class SingleTail : MonoBehaviour {
    float lifeTime = 1f;
    // Use this for initialization
    void Start () {
        transform.DOScale (0, lifeTime);
    }

    // Update is called once per frame
    void Update () {
        lifeTime -= Time.deltaTime;
        if (lifeTime <= 0) {
            Destroy (gameObject);
        }
    }
}
