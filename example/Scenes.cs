using QFramework.Example;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part that scene and prefab files play in Unity: the build list, and the objects of
/// each scene and prefab placed in code. Sprites are blank placeholders.
/// </summary>
public static class Scenes
{
    // Opens the scene and runs its first frame, as pressing Play on it in the editor does.
    public static void Open (string name) {
        Engine.scenes.Clear ();
        Engine.scenes.AddRange (new (string, System.Action)[] {
            ("Menu", Menu), ("Game1", Game1), ("Game2", Game2), ("Game3", Game3), ("Game4", Game4), ("Game5", Game5),
            ("Game6", Game6), ("Game7", Game7), ("Game8", Game8), ("Game9", Game9), ("Game10", Game10)
        });
        Panels ();
        Engine.Start (Engine.scenes.FindIndex (s => s.name == name));
        Engine.Frame ();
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

    static void Game2 () {
        Obj ("Main").AddComponent<Game2Main> ().Player = Obj ("Player", 0, -1.5f).Sprite ().Box (0.6f, 0.6f).With<Rigidbody2D> ().With<Player2Controller> ();
        var cube = Obj ("cube").Sprite ().Box (0.5f, 0.5f).With<Rigidbody2D> ().With<CubeLifeTime> ();
        Obj ("Explosion", 0, 0, cube).Sprite ().SetActive (false);
        Engine.Prefab ("Prefabs/cube", cube);
    }

    static void Game3 () {
        Obj ("Main").With<Game3Main> ();
        var player = Obj ("Player").Sprite (247, 210, 0).Circle (0.2f).With<Rigidbody2D> ();
        player.AddComponent<Game3Player> ().nextTarget = Obj ("Next", 1.5f, 1.5f).Sprite ().Circle (0.4f);
        Obj ("Inner").Box (5, 5);
        Engine.Prefab ("Prefabs/Next", Obj ("Next").Sprite ().Circle (0.4f));
    }

    static void Game4 () {
        Obj ("Main").With<Game4Main> ();
        var player = Obj ("Player").Sprite ().Circle (0.3f).With<RotateSelf> ().With<Game4PLayer> ();
        Obj ("LeftEnd", -2, 0, player).Sprite ().Circle (0.3f).With<Game4PLayer> ();
        Obj ("RightEnd", 2, 0, player).Sprite ().Circle (0.3f).With<Game4PLayer> ();
        Engine.Prefab ("Prefabs/Box4", Obj ("Box4").Sprite ().Box (0.5f, 0.5f).With<Rigidbody2D> ().With<Drop> ());
        Engine.Prefab ("Prefabs/Score4", Obj ("Score4").Sprite ().Circle (0.25f).With<Rigidbody2D> ().With<Drop> ());
    }

    static void Game5 () {
        Obj ("Main").With<Game5Main> ();
        Obj ("Player", -1.5f, -1.2f).Sprite ().Circle (0.25f).With<Rigidbody2D> ().With<Game5Player> ();
        Obj ("Up", 0, 1.5f).Box (6, 0.2f);
        Obj ("Down", 0, -1.5f).Box (6, 0.2f);
        Engine.Prefab ("Prefabs/Game5Cube", Obj ("Game5Cube", 3, 0).Sprite ().Box (0.4f, 0.4f).With<Rigidbody2D> ().With<Game5Cube> ());
    }

    static void Game6 () {
        Obj ("Main").With<Game6Main> ();
        Obj ("Player", 2.2f, 0).Sprite (255, 193, 7).Circle (0.2f).With<Game6Player> ();
        Engine.Prefab ("Prefabs/Game6End", Obj ("Game6End").Sprite ().Circle (0.3f));
    }

    static void Game7 () {
        Obj ("Main").With<Game7Main> ();
        Obj ("Paddle", 0, 1.5f, Obj ("Player").With<RotateSelf> ()).Sprite ().Circle (0.4f).With<Game7Player> ();
        Engine.Prefab ("Prefabs/Game7Cube", Obj ("Game7Cube").Sprite ().Box (0.3f, 0.3f).With<Rigidbody2D> ());
    }

    static void Game8 () {
        Obj ("Main").With<Game8Main> ();
        Obj ("Player").Sprite ().Circle (0.2f).With<Rigidbody2D> ().With<Game8Player> ();
        Obj ("leftBox", -2.5f, 0).Box (0.2f, 5.2f);
        Obj ("rightBox", 2.5f, 0).Box (0.2f, 5.2f);
        Obj ("upBox", 0, 2.5f).Box (5.2f, 0.2f);
        Obj ("downBox", 0, -2.5f).Box (5.2f, 0.2f);
        var cube = Obj ("Game8Cube").Sprite ().Box (0.3f, 0.3f).With<Rigidbody2D> ();
        cube.AddComponent<RotateAroundSelf> ().speed = 2;
        Engine.Prefab ("Prefabs/Game8Cube", cube);
    }

    static void Game9 () {
        Obj ("Main").With<Game9Main> ();
        Obj ("Player", 0, -3).Sprite ().Circle (0.3f).With<Game9Player> ();
        var cube = Obj ("Game9Cube").With<Rigidbody2D> ();
        Obj ("Left", -1, 0, cube).Sprite ().Box (0.8f, 0.4f);
        Obj ("Right", 1, 0, cube).Sprite ().Box (0.8f, 0.4f);
        Engine.Prefab ("Prefabs/Game9Cube", cube);
    }

    static void Game10 () {
        Obj ("Main").With<Game10Main> ();
        var player = Obj ("Player").With<RotateSelf> ();
        Obj ("Red", 0, 1, player).Sprite (255, 0, 0).Circle (0.3f).With<Game4PLayer> ();
        Obj ("Blue", 0, -1, player).Sprite (0, 0, 255).Circle (0.3f).With<Game4PLayer> ();
        Engine.Prefab ("Prefabs/Game10Cube", Obj ("Game10Cube").Sprite ().Box (0.4f, 0.4f).With<Rigidbody2D> ());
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
