/*
 * Opens the game UI panel and loops the player forever around a diamond whose corners sit 2.2
 * units out on each axis, taking two seconds per edge. Any trigger overlap marks the player as
 * inside and turns it green, and leaving one clears that state.
 */
using DG.Tweening;
using QFramework;
using UnityEngine;

public class Game6Player : MonoBehaviour
{
    public bool isIn = false;
    Vector3 pos1 = new Vector3(2.2f, 0, 0);
    Vector3 pos2 = new Vector3(0, 2.2f, 0);
    Vector3 pos3 = new Vector3(-2.2f, 0, 0);
    Vector3 pos4 = new Vector3(0, -2.2f, 0);

    // Start is called before the first frame update
    void Start()
    {
        ResKit.Init();
        UIKit.OpenPanel("GameUI", UILevel.Common);
        // The sequence starts from the current position and visits pos2, pos3, pos4, then pos1;
        // SetLoops(-1) repeats it endlessly.
        Sequence seq = DOTween.Sequence();
        seq.Append( gameObject.transform.DOMove(pos2, 2f).SetEase(Ease.Linear));
        seq.Append(gameObject.transform.DOMove(pos3, 2f).SetEase(Ease.Linear));
        seq.Append(gameObject.transform.DOMove(pos4, 2f).SetEase(Ease.Linear));
        seq.Append(gameObject.transform.DOMove(pos1, 2f).SetEase(Ease.Linear));
        seq.SetLoops(-1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any collider counts here, not only the end marker.
        isIn = true;
        gameObject.GetComponent<SpriteRenderer>().color = Color.green;
        Debug.Log(collision.name+ "Enter");
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        isIn = false;
        gameObject.GetComponent<SpriteRenderer>().color = new Color(255f / 255f, 193f / 255f, 7f / 255f, 1);
        Debug.Log(collision.name + "Exit");
    }
}
