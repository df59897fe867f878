/*
 * When Unity calls Start, initializes ResKit, then opens the UI panel named "MainPanel".
 */
using QFramework;
using UnityEngine;

public class GameEnter : MonoBehaviour
{
    private void Start()
    {
        ResKit.Init();
        UIKit.OpenPanel("MainPanel");
    }

    private void Update()
    {

    }
}
