// Stand-in for QFramework (UIKit, ResKit and the string helper that the game calls). A panel is the
// prefab registered in Resources under its name, opened into the kept object "UIRoot".
using UnityEngine;

namespace QFramework
{
    public interface IUIData { }

    public class UIPanelData : IUIData { }

    public enum UILevel { Common }

    public class UIPanel : MonoBehaviour
    {
        protected IUIData mUIData;

        protected virtual void ClearUIComponents () { }

        protected internal virtual void OnInit (IUIData uiData = null) { }

        protected internal virtual void OnOpen (IUIData uiData = null) { }

        protected internal virtual void OnShow () { }

        protected internal virtual void OnHide () { }

        protected virtual void OnClose () { }
    }

    public static class ResKit
    {
        internal static bool ready;

        public static void Init () { ready = true; }
    }

    public static class UIKit
    {
        // An open panel of that name is shown and reused; else its prefab is opened, once ResKit is ready.
        public static void OpenPanel (string panelName, UILevel level = UILevel.Common) {
            var panel = Find (panelName);
            if (panel != null) {
                panel.gameObject.SetActive (true);
                panel.OnShow ();
                return;
            }
            var prefab = ResKit.ready ? Resources.Load<GameObject> (panelName) : null;
            if (prefab == null) {
                Debug.LogError ("UIKit: can't load the panel " + panelName);
                return;
            }
            var root = GameObject.Find ("UIRoot");
            if (root == null) {
                root = new GameObject ("UIRoot");
                Object.DontDestroyOnLoad (root);
            }
            var instance = Object.Instantiate (prefab);
            instance.name = panelName;
            instance.transform.parent = root.transform;
            panel = instance.GetComponent<UIPanel> ();
            panel.OnInit ();
            panel.OnOpen ();
        }

        public static void HidePanel (string panelName) {
            var panel = Find (panelName);
            if (panel == null) return;
            panel.gameObject.SetActive (false);
            panel.OnHide ();
        }

        static UIPanel Find (string panelName) {
            var root = GameObject.Find ("UIRoot");
            for (var i = 0; root != null && i < root.transform.childCount; i++) {
                if (root.transform.GetChild (i).name == panelName) return root.transform.GetChild (i).GetComponent<UIPanel> ();
            }
            return null;
        }
    }

    public static class StringExtensions
    {
        public static int ToInt (this string selfStr, int defaultValue = 0) => int.TryParse (selfStr, out var value) ? value : defaultValue;
    }
}
