// Stand-in for DOTween (DG.Tweening): the tweens, sequences and transform shortcuts that the game
// calls. A kept object "[DOTween]" advances them in its Update.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { OutQuad, Linear }

    // Runs from the value at its start to its end value over duration seconds; stops when its object
    // is destroyed.
    public class Tween
    {
        internal Transform target;
        internal float duration, elapsed;
        internal Func<Action<float>> begin;
        Action<float> apply;
        Ease ease = Ease.OutQuad;

        public Tween SetEase (Ease ease) {
            this.ease = ease;
            return this;
        }

        internal virtual bool stopped => target.gameObject.destroyed;

        // Gives back the time left over once the tween has ended, or a negative number while it runs.
        internal virtual float Advance (float deltaTime) {
            apply = apply ?? begin ();
            elapsed += deltaTime;
            var k = duration > 0 ? Math.Min (1, elapsed / duration) : 1;
            apply (ease == Ease.Linear ? k : k * (2 - k));
            return elapsed - duration;
        }
    }

    public class Sequence : Tween
    {
        readonly List<Tween> tweens = new List<Tween> ();
        int index, loops = 1;

        public Sequence Append (Tween tween) {
            DOTween.Runner ().tweens.Remove (tween);
            tweens.Add (tween);
            return this;
        }

        // -1 loops forever.
        public Sequence SetLoops (int loops) {
            this.loops = loops;
            return this;
        }

        internal override bool stopped => tweens.Exists (t => t.stopped);

        internal override float Advance (float deltaTime) {
            while (index < tweens.Count) {
                deltaTime = tweens[index].Advance (deltaTime);
                if (deltaTime < 0) return deltaTime;
                if (++index == tweens.Count && loops == -1) {
                    index = 0;
                    tweens.ForEach (t => t.elapsed = 0);
                }
            }
            return deltaTime;
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence () => Add (new Sequence ());

        internal static T Add<T> (T tween) where T : Tween {
            Runner ().tweens.Add (tween);
            return tween;
        }

        internal static DOTweenComponent Runner () {
            var runner = GameObject.Find ("[DOTween]");
            if (runner == null) {
                runner = new GameObject ("[DOTween]");
                runner.AddComponent<DOTweenComponent> ();
                UnityEngine.Object.DontDestroyOnLoad (runner);
            }
            return runner.GetComponent<DOTweenComponent> ();
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        internal readonly List<Tween> tweens = new List<Tween> ();

        void Update () {
            foreach (var t in tweens.ToArray ()) {
                if (t.stopped || t.Advance (Time.deltaTime) >= 0) tweens.Remove (t);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOScale (this Transform target, float endValue, float duration) => To (target, duration, () => {
            var from = target.localScale;
            return k => target.localScale = from + (new Vector3 (endValue, endValue, endValue) - from) * k;
        });

        public static Tween DOScaleX (this Transform target, float endValue, float duration) => To (target, duration, () => {
            var from = target.localScale.x;
            return k => target.localScale = new Vector3 (from + (endValue - from) * k, target.localScale.y, target.localScale.z);
        });

        public static Tween DOMove (this Transform target, Vector3 endValue, float duration) => To (target, duration, () => {
            var from = target.position;
            return k => target.position = from + (endValue - from) * k;
        });

        public static Tween DOMoveX (this Transform target, float endValue, float duration) => To (target, duration, () => {
            var from = target.position.x;
            return k => target.position = new Vector3 (from + (endValue - from) * k, target.position.y, target.position.z);
        });

        static Tween To (Transform target, float duration, Func<Action<float>> begin) => DOTween.Add (new Tween { target = target, duration = duration, begin = begin });
    }
}
