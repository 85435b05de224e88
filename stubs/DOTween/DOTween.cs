// Replacement for the DOTween library, written from its callers: RectTransform.DOAnchorPos(to,
// duration) and SetEase(Ease.OutQuart / OutCubic). Tweens run over the engine's time, driven by one
// kept object, and reach their exact end value on their last frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, OutQuart, OutCubic }

    public class Tweener
    {
        internal RectTransform target;
        internal Vector2 from, to;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuart;
        internal bool began;

        public Tweener SetEase(Ease e) { ease = e; return this; }

        /// <summary>One frame of the tween; false once it has ended.</summary>
        internal bool Step()
        {
            if (target == null) return false;
            if (!began) { began = true; from = target.anchoredPosition; }
            elapsed += Time.deltaTime;
            float p = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
            if (p > 1 - 1e-4f) p = 1;
            float e = ease == Ease.OutQuart ? 1 - Mathf.Pow(1 - p, 4) : ease == Ease.OutCubic ? 1 - Mathf.Pow(1 - p, 3) : p;
            target.anchoredPosition = p >= 1 ? to : from + (to - from) * e;
            return p < 1;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            var t = new Tweener { target = target, to = endValue, duration = duration };
            DOTweenDriver.Add(t);
            return t;
        }
    }

    /// <summary>The object that runs the tweens each frame, kept across scene loads.</summary>
    public class DOTweenDriver : MonoBehaviour
    {
        static DOTweenDriver instance;
        readonly List<Tweener> tweens = new List<Tweener>();

        internal static void Add(Tweener t)
        {
            if (instance == null)
            {
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenDriver>();
            }
            instance.tweens.Add(t);
        }

        void Update()
        {
            foreach (var t in tweens.ToArray())
                if (!t.Step()) tweens.Remove(t);
        }
    }
}
