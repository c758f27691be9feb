// Stand-in for DG.Tweening (DOTween): DOScale, DOMove, DORotate, DOFillAmount and DOFade move their value
// over the duration on the stand-in's clock (scaled time, so they stall at timeScale 0) and then call
// OnComplete; DOKill, DOTween.Kill and DOTween.Clear stop them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LogBehaviour { Default, Verbose, ErrorsOnly }

    public class Tween
    {
        internal object target;
        internal float duration, elapsed;
        internal Action start;
        internal Action<float> apply;
        internal TweenCallback onComplete;
        internal bool begun, dead;

        public void Kill(bool complete = false) { DOTween.KillTween(this, complete); }
    }

    public class Tweener : Tween { }

    public interface IDOTweenInit
    {
        IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity);
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        class Init_ : IDOTweenInit
        {
            /// <summary>
            /// Init ignores its arguments and SetCapacity ignores both capacities here; in DOTween,
            /// Init applies the recycling, safe-mode and log settings and SetCapacity sizes the
            /// tween pools.
            /// </summary>
            public IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity) { return this; }
        }

        public static IDOTweenInit Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null) { return new Init_(); }

        internal static Tweener Add(object target, float duration, Action start, Action<float> apply)
        {
            Tweener t = new Tweener { target = target, duration = duration, start = start, apply = apply };
            tweens.Add(t);
            return t;
        }

        public static int Kill(object targetOrId, bool complete = false)
        {
            List<Tween> list = tweens.Where(t => t.target == targetOrId && !t.dead).ToList();
            foreach (Tween t in list) KillTween(t, complete);
            return list.Count;
        }

        public static int Clear(bool destroy = false)
        {
            int n = tweens.Count;
            tweens.Clear();
            return n;
        }

        internal static void KillTween(Tween t, bool complete)
        {
            if (t.dead) return;
            t.dead = true;
            tweens.Remove(t);
            if (complete)
            {
                if (!t.begun) t.start();
                t.apply(1f);
                t.onComplete?.Invoke();
            }
        }

        /// <summary>Tweens whose target was destroyed stop, as in DOTween's safe mode.</summary>
        internal static void KillDestroyed()
        {
            foreach (Tween t in tweens.ToList())
                if (t.target is UnityEngine.Object o && o == null) { t.dead = true; tweens.Remove(t); }
        }

        /// <summary>Moves every tween on by the frame's scaled time; finished ones call OnComplete.</summary>
        internal static void Step(float deltaTime)
        {
            foreach (Tween t in tweens.ToList())
            {
                if (t.dead) continue;
                if (t.target is UnityEngine.Object o && o == null) { t.dead = true; tweens.Remove(t); continue; }
                if (!t.begun) { t.begun = true; t.start(); }
                else t.elapsed += deltaTime;
                if (deltaTime <= 0f && t.duration > 0f) continue;
                bool done = t.elapsed >= t.duration;
                // Progress is linear in this stub, whereas DOTween eases with OutQuad by default:
                // at half the duration this gives 0.5, where OutQuad gives 0.75.
                t.apply(done ? 1f : t.elapsed / t.duration);
                if (done && !t.dead)
                {
                    t.dead = true;
                    tweens.Remove(t);
                    t.onComplete?.Invoke();
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = default;
            return DOTween.Add(target, duration, () => from = target.localScale, p => target.localScale = Vector3.Lerp(from, endValue, p));
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        /// <summary>
        /// snapping is ignored here; in DOTween, true rounds the moved values to whole numbers.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 from = default;
            return DOTween.Add(target, duration, () => from = target.position, p => target.position = Vector3.Lerp(from, endValue, p));
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = default;
            // Each Euler component is interpolated on its own, so 350 to 10 degrees turns back
            // through 180, unlike DOTween's default rotate mode, which takes the shortest way.
            return DOTween.Add(target, duration, () => from = target.eulerAngles, p => target.eulerAngles = Vector3.Lerp(from, endValue, p));
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            float from = 0f;
            return DOTween.Add(target, duration, () => from = target.fillAmount, p => target.fillAmount = from + (endValue - from) * p);
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            float from = 0f;
            return DOTween.Add(target, duration, () => from = target.color.a, p =>
            {
                Color c = target.color;
                c.a = from + (endValue - from) * p;
                target.color = c;
            });
        }

        public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }
    }
}
