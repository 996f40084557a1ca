// Stand-in for DOTween (DG.Tweening): a tween moves its value from the start to the end over its
// duration in the frame loop, then sets the end value and calls OnComplete. Eases are kept but
// every tween moves linearly.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic,
        InOutCubic, InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo,
        InOutExpo, InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack,
        InOutBack, InBounce, OutBounce, InOutBounce, Flash, InFlash, OutFlash, InOutFlash
    }

    public abstract class Tween
    {
        internal UnityEngine.Object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool killed;

        internal abstract void Apply(float t);
    }

    public abstract class Tweener : Tween
    {
    }

    /// <summary>A tween of a value from where it stands when it begins to the end value.</summary>
    internal sealed class ValueTweener<T> : Tweener
    {
        internal Func<T> getter;
        internal Action<T> setter;
        internal Func<T, T, float, T> lerp;
        internal T from, to;
        internal bool begun;

        internal override void Apply(float t)
        {
            if (!begun)
            {
                begun = true;
                from = getter();
            }
            setter(lerp(from, to, t));
        }
    }

    public static class DOTween
    {
        private static readonly List<Tween> running = new List<Tween>();

        internal static T Add<T>(T tween) where T : Tween
        {
            Engine.AfterUpdate -= Step;
            Engine.AfterUpdate += Step;
            running.Add(tween);
            return tween;
        }

        private static void Step()
        {
            foreach (Tween tween in running.ToArray())
            {
                if (tween.killed || tween.target == null)
                {
                    running.Remove(tween);
                    continue;
                }
                tween.elapsed += Time.deltaTime;
                bool end = tween.elapsed >= tween.duration - 1e-6f;
                tween.Apply(end ? 1f : tween.elapsed / tween.duration);
                if (!end) continue;
                running.Remove(tween);
                tween.onComplete?.Invoke();
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            DOTween.Add(new ValueTweener<Vector3>
            {
                target = target, duration = duration, to = endValue, lerp = Vector3.LerpUnclamped,
                getter = () => target.localScale, setter = v => target.localScale = v
            });
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this UnityEngine.UI.Graphic target, float endValue, float duration) =>
            DOTween.Add(new ValueTweener<float>
            {
                target = target, duration = duration, to = endValue, lerp = (a, b, t) => a + (b - a) * t,
                getter = () => target.color.a,
                setter = a => target.color = new Color(target.color.r, target.color.g, target.color.b, a)
            });

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration) =>
            DOTween.Add(new ValueTweener<float>
            {
                target = target, duration = duration, to = endValue, lerp = (a, b, t) => a + (b - a) * t,
                getter = () => target.anchoredPosition.y,
                setter = y => target.anchoredPosition = new Vector2(target.anchoredPosition.x, y)
            });
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}
