/*
 * Shared scene controller for each mini-game. Start hides the menu panel, opens the GameUI panel
 * if it is missing, resets the score and shows the best score stored under the active scene's
 * name, then calls the InitGame hook. Update fires TimeAction on a fixed interval. Subclasses
 * score through GetScore, and NextGame saves the best score and jumps to a random other game
 * scene.
 */
using UnityEngine;
using QFramework;
using QFramework.Example;
using QAssetBundle;
using UnityEngine.SceneManagement;

public class BaseMain : MonoBehaviour {
    float realTime;

    public float timeInternal = 3f;

    protected int score;
    // Use this for initialization
    void Start () {

        if (GameObject.Find ("MainPanel") != null) {
            UIKit.HidePanel ("MainPanel");
        }
        // ResKit must be initialised before UIKit can load the panel. The later lookups assume
        // GameUI now exists.
        if (GameObject.Find ("GameUI") == null)
        {
            ResKit.Init ();
            UIKit.OpenPanel ("GameUI");
        }

        score = 0;
        GameObject.Find ("GameUI").GetComponent<GameUI> ().SetScore (score);
        // Best scores are keyed by scene name, so each scene keeps its own record.
        if (PlayerPrefs.HasKey (SceneManager.GetActiveScene ().name)) {
            Debug.LogError ("FindMax" + PlayerPrefs.GetInt (SceneManager.GetActiveScene ().name));
            GameObject.Find ("GameUI").GetComponent<GameUI> ().SetMax (PlayerPrefs.GetInt (SceneManager.GetActiveScene ().name));
        } else {
            Debug.LogError ("DontFindMax");
            GameObject.Find ("GameUI").GetComponent<GameUI> ().SetMax (0);
        }

        InitGame ();
    }

    public virtual void InitGame () { }

    // Update is called once per frame
    public virtual void Update () {
        // The timer resets to zero rather than subtracting the interval, so any overshoot is
        // dropped. Intervals therefore run slightly longer than timeInternal.
        realTime += Time.deltaTime;
        if (realTime > timeInternal) {
            realTime = 0;
            TimeAction ();
        }
    }

    public virtual void GetScore () {
        score++;
        GameObject.Find ("GameUI").GetComponent<GameUI> ().SetScore (score);
    }

    public virtual void TimeAction () {
        Debug.Log ("timeAction");
    }

    public virtual void GameAction () { }

    public virtual void SetScore () { }

    public virtual void NextGame () {

        // A new best score is saved, then another scene is loaded as after any other score.
        if (PlayerPrefs.HasKey (SceneManager.GetActiveScene ().name)) {
            if (PlayerPrefs.GetInt (SceneManager.GetActiveScene ().name) < score) {
                PlayerPrefs.SetInt (SceneManager.GetActiveScene ().name, score);
            }

            // Random.Range with ints excludes the maximum, so the index runs from 1 to sceneCount
            // - 1 and scene 0 is never picked. The repeat check only works where scene n is named
            // "Game" plus n. With 4 scenes, "Game3" active and 3 drawn, the index steps to 4 and
            // wraps to 1 below.
            var index = UnityEngine.Random.Range (1, SceneManager.sceneCountInBuildSettings);
            var currentName = "Game" + index.ToString ();
            if (currentName == SceneManager.GetActiveScene ().name) {
                index++;
            }

            // An index stepped past the end of the build list wraps to the first game scene.
            if (index == SceneManager.sceneCountInBuildSettings) {
                index = 1;
            }
            SceneManager.LoadScene (index);
        } else {
            // With no saved record, any score, even 0, becomes the first best score.
            PlayerPrefs.SetInt (SceneManager.GetActiveScene ().name, score);
            var index = UnityEngine.Random.Range (1, SceneManager.sceneCountInBuildSettings);
            var currentName = "Game" + index.ToString ();
            if (currentName == SceneManager.GetActiveScene ().name) {
                index++;
            }

            if (index == SceneManager.sceneCountInBuildSettings) {
                index = 1;
            }
            SceneManager.LoadScene (index);
        }
    }
}
