/*
 * Checks what happens when a game ends. EndWith adds points through BaseMain.GetScore, calls
 * NextGame and runs one frame. PlayAgain reloads a game by build index. The best score is saved in
 * PlayerPrefs under the scene name, and NextGame picks the next game scene but never the menu.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameOverTests
{
    static void EndWith (int score) {
        var main = GameObject.Find ("Main").GetComponent<BaseMain> ();
        // Each GetScore call adds one point, so score n takes n calls.
        for (var i = 0; i < score; i++) main.GetScore ();
        main.NextGame ();
        Engine.Frame ();
    }

    static void PlayAgain (int sceneBuildIndex) {
        SceneManager.LoadScene (sceneBuildIndex);
        Engine.Frame ();
    }

    [Fact]
    public void BestScoreIsKeptPerSceneAndShownWhenPlayedAgain () {
        Play.Open ("Game1");
        EndWith (2);
        Assert.NotEqual ("Game1", Play.Scene);
        Assert.Equal (2, PlayerPrefs.GetInt ("Game1"));
        PlayAgain (1);
        Assert.Equal ("Max:2", Play.Hud.MaxScore.text);
        // 5 replaces the stored 2. The later 3 must not replace the 5.
        EndWith (5);
        Assert.NotEqual ("Game1", Play.Scene);
        Assert.Equal (5, PlayerPrefs.GetInt ("Game1"));
        PlayAgain (1);
        EndWith (3);
        Assert.NotEqual ("Game1", Play.Scene);
        Assert.Equal (5, PlayerPrefs.GetInt ("Game1"));
        // Restart keeps the PlayerPrefs file, so the best of 5 still shows.
        Play.Restart ("Game1");
        Assert.Equal ("Max:5", Play.Hud.MaxScore.text);
    }

    [Fact]
    public void EveryOtherGameSceneCanBeChosenNeverTheMenu () {
        Play.Open ("Game1");
        // Runs 200 rounds from the first game (index 1) and 200 from the last one.
        foreach (var current in new[] { 1, Engine.scenes.Count - 1 }) {
            var chosen = new HashSet<int> ();
            for (var i = 0; i < 200; i++) {
                PlayAgain (current);
                EndWith (0);
                // FindIndex turns the new scene's name into its build index. A move to the menu
                // would add 0 and make the set comparison fail.
                chosen.Add (Engine.scenes.FindIndex (s => s.name == Play.Scene));
            }
            // Range(1, Count - 1) lists every game index. The chosen set must equal that list
            // without the current index.
            Assert.Equal (Enumerable.Range (1, Engine.scenes.Count - 1).Where (s => s != current), chosen.OrderBy (s => s));
        }
    }
}
