// Stands in for DOTween (DG.Tweening): int and AudioSource volume tweens and interval sequences, timed on the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    public delegate void TweenCallback();

    /// <summary>
    /// A tween plays by itself from the frame after it is made: it waits its delay, then moves linearly
    /// over its duration, calling OnUpdate each frame it moves and OnComplete once at the end.
    /// </summary>
    public abstract class Tween
    {
        internal float delay;
        internal float duration;
        internal TweenCallback onUpdate;
        internal TweenCallback onComplete;
        internal Action begin;
        internal Action<float> apply;
        internal readonly int createdFrame = Time.frameCount;
        internal bool complete;
        float elapsed;
        bool begun;

        protected Tween()
        {
            TweenRunner.Add(this);
        }

        /// <summary>Moves the tween by deltaTime; true once it has completed.</summary>
        internal bool Advance(float deltaTime)
        {
            elapsed += deltaTime;
            if (elapsed < delay)
                return false;
            if (!begun)
            {
                begun = true;
                begin?.Invoke();
            }
            float position = elapsed - delay;
            complete = position >= duration;
            apply?.Invoke(complete ? 1f : position / duration);
            onUpdate?.Invoke();
            if (complete)
                onComplete?.Invoke();
            return complete;
        }
    }

    public class Tweener : Tween
    {
        internal Tweener(float duration, Action begin, Action<float> apply)
        {
            this.duration = duration;
            this.begin = begin;
            this.apply = apply;
        }
    }

    public class Sequence : Tween
    {
    }

    public static class DOTween
    {
        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            int start = 0;
            return new Tweener(duration, () => start = getter(),
                t => setter((int)Math.Round(start + (endValue - start) * (double)t)));
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
        {
            float start = 0f;
            return new Tweener(duration, () => start = target.volume,
                t => target.volume = start + (endValue - start) * t);
        }
    }

    public static class TweenExtensions
    {
        /// <summary>Puts the tween back on the frame loop if it is not there and not complete.</summary>
        public static T Play<T>(this T t) where T : Tween
        {
            TweenRunner.Add(t);
            return t;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            s.duration += interval;
            return s;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }
    }

    /// <summary>The hidden object whose Update advances every playing tween, made with the first tween.</summary>
    class TweenRunner : MonoBehaviour
    {
        static TweenRunner shared;

        readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (shared == null)
            {
                var home = new GameObject("[DOTween]");
                DontDestroyOnLoad(home);
                shared = home.AddComponent<TweenRunner>();
            }
            if (!tween.complete && !shared.tweens.Contains(tween))
                shared.tweens.Add(tween);
        }

        // A tween made in this frame starts in the next one.
        void Update()
        {
            foreach (Tween tween in tweens.ToArray())
                if (tween.createdFrame < Time.frameCount && tween.Advance(Time.deltaTime))
                    tweens.Remove(tween);
        }
    }
}
