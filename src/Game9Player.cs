/*
 * Sends touches on pieces named Score to the main game's scoring and touches on pieces named Death
 * to ending the round, ignoring other names.
 */
using UnityEngine;


public class Game9Player : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.name)
        {
            case "Score":
                GameObject.Find("Main").GetComponent<BaseMain>().GetScore();
                break;

            case "Death":
                GameObject.Find("Main").GetComponent<BaseMain>().NextGame();
                break;

            default:
                break;
        }
    }
}
