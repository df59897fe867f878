/*
 * Base for spawned objects: grows to 0.025 scale over half a second, then runs the GameObjInit
 * hook.
 */
using UnityEngine;
using DG.Tweening;
using QFramework;
using QFramework.Example;
using UnityEngine.SceneManagement;

public class BaseLife : MonoBehaviour {
    public float speed;

    protected virtual void Start () {
        transform.DOScale (0.025f, 0.5f);
        // Invoke finds the method by its string name, so renaming GameObjInit silently stops the
        // call.
        Invoke ("GameObjInit", 0.5f);
    }

    // Update is called once per frame
    void Update () { }

    protected virtual void GameObjInit () { }
}
