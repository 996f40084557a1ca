// Stand-in for DOTween (DG.Tweening): a tween moves its value from the start to the end over its
// duration in the frame loop, then sets the end value and calls OnComplete; with loops it runs
// again (a yoyo loop runs back). A sequence runs its tweens and callbacks one after another.
// Tweens are killed by id or target, and a delay holds a tween back. Eases are kept but every
// tween moves linearly.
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

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public abstract class Tween
    {
        internal UnityEngine.Object target;
        internal object id;
        internal float duration, elapsed, delay;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool killed;
        internal int loops = 1;
        internal LoopType loopType;

        internal abstract void Apply(float t);

        /// <summary>Begins the next loop; a yoyo loop runs from the end back.</summary>
        internal virtual void Loop()
        {
        }
    }

    /// <summary>Tweens and callbacks run one after another.</summary>
    public sealed class Sequence : Tween
    {
        private readonly Queue<object> steps = new Queue<object>();

        public Sequence Append(Tween tween)
        {
            DOTween.Remove(tween);
            steps.Enqueue(tween);
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            steps.Enqueue(callback);
            return this;
        }

        internal override void Apply(float t)
        {
        }

        internal void Next()
        {
            while (!killed && steps.Count > 0)
            {
                object step = steps.Dequeue();
                if (step is TweenCallback callback)
                {
                    callback();
                    continue;
                }
                var tween = (Tween)step;
                TweenCallback done = tween.onComplete;
                tween.onComplete = () =>
                {
                    done?.Invoke();
                    Next();
                };
                DOTween.Add(tween);
                return;
            }
            if (!killed) onComplete?.Invoke();
        }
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

        internal override void Loop()
        {
            if (loopType == LoopType.Yoyo) (from, to) = (to, from);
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

        internal static void Remove(Tween tween) => running.Remove(tween);

        public static Sequence Sequence() => Add(new Sequence());

        public static Tweener To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration) =>
            Add(new ValueTweener<Vector3> { duration = duration, to = endValue, lerp = Vector3.LerpUnclamped, getter = getter, setter = setter });

        /// <summary>Kills the tweens whose id or target is idOrTarget.</summary>
        public static int Kill(object idOrTarget, bool complete = false)
        {
            // complete is ignored here, so a killed tween stops where it stands and its OnComplete
            // never runs. DOTween, when complete is set, first sends the tween to its end value
            // and calls OnComplete.
            int count = 0;
            foreach (Tween tween in running.ToArray())
            {
                if (!Equals(tween.id, idOrTarget) && !ReferenceEquals(tween.target, idOrTarget)) continue;
                tween.killed = true;
                // Only the sequence itself is marked and taken off the list. The nested tween that
                // is moving now stays in the list and runs to its end. DOTween kills a sequence's
                // nested tweens along with it.
                running.Remove(tween);
                count++;
            }
            return count;
        }

        private static void Step()
        {
            foreach (Tween tween in running.ToArray())
            {
                if (tween.killed || (tween.target is not null && !tween.target))
                {
                    running.Remove(tween);
                    continue;
                }
                if (tween.delay > 0f)
                {
                    tween.delay -= Time.deltaTime;
                    continue;
                }
                // A sequence is taken off the list and walked one step after another, so any loops
                // set on it are never used. DOTween plays a sequence again for each loop.
                if (tween is Sequence sequence)
                {
                    running.Remove(sequence);
                    sequence.Next();
                    continue;
                }
                tween.elapsed += Time.deltaTime;
                bool end = tween.elapsed >= tween.duration - 1e-6f;
                tween.Apply(end ? 1f : tween.elapsed / tween.duration);
                if (!end) continue;
                if (--tween.loops != 0)
                {
                    tween.elapsed = 0f;
                    tween.Loop();
                    continue;
                }
                running.Remove(tween);
                tween.onComplete?.Invoke();
            }
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// snapping is ignored here and in the other moves, so values are never rounded to whole
        /// numbers. DOTween rounds them when snapping is set.
        /// </summary>
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            DOTween.Add(new ValueTweener<Vector3>
            {
                target = target, duration = duration, to = endValue, lerp = Vector3.LerpUnclamped,
                getter = () => target.localPosition, setter = v => target.localPosition = v
            });

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            DOTween.Add(new ValueTweener<Vector3>
            {
                target = target, duration = duration, to = endValue, lerp = Vector3.LerpUnclamped,
                getter = () => target.position, setter = v => target.position = v
            });

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
            DOTween.Add(new ValueTweener<float>
            {
                target = target, duration = duration, to = endValue, lerp = (a, b, t) => a + (b - a) * t,
                getter = () => target.localPosition.x,
                setter = x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z)
            });

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            DOTween.Add(new ValueTweener<float>
            {
                target = target, duration = duration, to = endValue, lerp = (a, b, t) => a + (b - a) * t,
                getter = () => target.localPosition.y,
                setter = y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z)
            });

        public static int DOKill(this Transform target, bool complete = false) => DOTween.Kill(target, complete);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            DOTween.Add(new ValueTweener<Vector3>
            {
                target = target, duration = duration, to = endValue, lerp = Vector3.LerpUnclamped,
                getter = () => target.localScale, setter = v => target.localScale = v
            });
    }

    public static class DOTweenModuleSprite
    {
        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) =>
            DOTween.Add(new ValueTweener<float>
            {
                target = target, duration = duration, to = endValue, lerp = (a, b, t) => a + (b - a) * t,
                getter = () => target.color.a,
                setter = a => target.color = new Color(target.color.r, target.color.g, target.color.b, a)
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

        public static T SetId<T>(this T t, object id) where T : Tween
        {
            t.id = id;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        /// <summary>A tween runs from when it is made; Play returns it.</summary>
        public static T Play<T>(this T t) where T : Tween => t;

        /// <summary>Runs the tween loops times (-1 for ever).</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }
    }
}
