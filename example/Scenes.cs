using System.Collections.Generic;
using QFramework.Example;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part that scene and prefab files play in Unity: the build list, and the objects of
/// each scene and prefab placed in code. Sprites are blank placeholders.
/// </summary>
public static class Scenes
{
    // Opens the scene as pressing Play on it in the editor does.
    public static void Open (string name) {
        Engine.scenes.Clear ();
        Engine.scenes.Add (new KeyValuePair<string, System.Action> ("Menu", Menu));
        Engine.scenes.Add (new KeyValuePair<string, System.Action> ("Game1", Game1));
        Panels ();
        Engine.Start (Engine.scenes.FindIndex (s => s.Key == name));
    }

    static void Panels () {
        var menu = Obj ("MainPanel");
        menu.AddComponent<MainPanel> ().StartBtn = Obj ("StartBtn", 0, 0, menu).AddComponent<Button> ();
        Engine.Prefab ("MainPanel", menu);
        var hud = Obj ("GameUI");
        var ui = hud.AddComponent<GameUI> ();
        ui.Score = Obj ("Score", 0, 0, hud).AddComponent<Text> ();
        ui.MaxScore = Obj ("MaxScore", 0, 0, hud).AddComponent<Text> ();
        ui.GameBtn = Obj ("GameBtn", 0, 0, hud).AddComponent<Button> ();
        Engine.Prefab ("GameUI", hud);
    }

    static void Menu () {
        Obj ("GameEnter").With<GameEnter> ();
        Obj ("Strength", 0, -3).Sprite ().With<Strength> ();
    }

    static void Game1 () {
        var player = Obj ("Player", 1, 0).Scale (0).Sprite ().Circle (10).With<Rigidbody2D> ().With<BallLife> ().With<Fly> ().With<TailLine> ().With<ColliderDect> ();
        player.AddComponent<Rotate> ().enabled = false;
        Obj ("Main").AddComponent<Game1Main> ().Player = player;
        Obj ("Respawn").Tag ("Respawn").Circle (0.9f);
        Obj ("Death").Tag ("Death").Box (5.6f, 10);
        var target = Obj ("TargetBall").Tag ("Finish").Scale (0).Sprite ().Circle (10).With<TargetLife> ();
        target.AddComponent<Rotate> ().enabled = false;
        Obj ("Explosion", 0, 0, target).Sprite ().SetActive (false);
        Engine.Prefab ("Prefabs/TargetBall", target);
        Engine.Prefab ("Prefabs/SingleTail", Obj ("SingleTail").Scale (0.02f).Sprite ().With<SingleTail> ());
    }

    static GameObject Obj (string name, float x = 0, float y = 0, GameObject parent = null) {
        var o = new GameObject (name);
        o.transform.parent = parent?.transform;
        o.transform.localPosition = new Vector3 (x, y);
        return o;
    }

    static GameObject With<T> (this GameObject o) where T : Component, new () {
        o.AddComponent<T> ();
        return o;
    }

    static GameObject Sprite (this GameObject o, float r = 255, float g = 255, float b = 255) {
        o.AddComponent<SpriteRenderer> ().color = new Color (r / 255, g / 255, b / 255);
        return o;
    }

    static GameObject Circle (this GameObject o, float radius) {
        o.AddComponent<CircleCollider2D> ().radius = radius;
        return o;
    }

    static GameObject Box (this GameObject o, float width, float height) {
        o.AddComponent<BoxCollider2D> ().size = new Vector2 (width, height);
        return o;
    }

    static GameObject Scale (this GameObject o, float scale) {
        o.transform.localScale = new Vector3 (scale, scale, scale);
        return o;
    }

    static GameObject Tag (this GameObject o, string tag) {
        o.tag = tag;
        return o;
    }
}
