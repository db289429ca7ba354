// Stand-in for the DOTween tweening library (not rebuilt here): the sequence and the two tweens
// QuitMenu.ShowMenu uses, moving their values linearly over the engine's frames.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal float elapsed;
        internal abstract float Duration { get; }
        internal abstract void Apply(float time);

        public void Kill() => DOTween.active.Remove(this);
    }

    public sealed class Tweener : Tween
    {
        readonly UnityEngine.Object target;
        readonly float duration;
        readonly Func<Action<float>> start;
        Action<float> setAt;

        // start reads the value the tween begins from when it first runs, as DOTween does.
        internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> start)
        {
            this.target = target;
            this.duration = duration;
            this.start = start;
            DOTween.active.Add(this);
        }

        internal override float Duration => duration;

        internal override void Apply(float time)
        {
            if (!target) return;
            setAt ??= start();
            // Progress runs linearly from 0 to 1 here, while DOTween by default eases with
            // OutQuad.
            setAt(duration <= 0 ? 1 : Math.Clamp(time / duration, 0, 1));
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween)> parts = new List<(float, Tween)>();
        float lastStart, end;
        TweenCallback onComplete;

        internal override float Duration => end;

        public Sequence Append(Tween t) { DOTween.active.Remove(t); lastStart = end; Add(lastStart, t); return this; }
        public Sequence Join(Tween t) { DOTween.active.Remove(t); Add(lastStart, t); return this; }
        public Sequence OnComplete(TweenCallback action) { onComplete = action; return this; }

        void Add(float at, Tween t)
        {
            parts.Add((at, t));
            end = Math.Max(end, at + t.Duration);
        }

        internal override void Apply(float time)
        {
            foreach (var (at, tween) in parts)
                if (time >= at) tween.Apply(time - at);
            if (time >= end) { Kill(); onComplete?.Invoke(); }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        public static Sequence Sequence()
        {
            var s = new Sequence();
            active.Add(s);
            return s;
        }

        /// <summary>
        /// Every tween advances by the deltaTime the caller passes, while DOTween reads the frame's
        /// own Time.deltaTime.
        /// </summary>
        internal static void Tick(float deltaTime)
        {
            foreach (var tween in active.ToArray())
            {
                tween.elapsed += deltaTime;
                tween.Apply(tween.elapsed);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                var from = target.localPosition;
                return t => target.localPosition = Vector3.Lerp(from, endValue, t);
            });

        public static Tweener DOFade(this Image target, float endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                var from = target.color.a;
                return t => { var c = target.color; c.a = from + (endValue - from) * t; target.color = c; };
            });
    }
}
