// Stand-in for DOTween's DG.Tweening core (Tween, Tweener, Sequence, DOTween, DOVirtual, Ease); not the real library.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad,
        InCubic, OutCubic, InOutCubic, InBack, OutBack, InOutBack
    }

    /// <summary>
    /// A tween runs on a local clock over its duration. Top-level tweens are advanced by
    /// DOTween.ManualUpdate; a tween appended to a Sequence is driven by that sequence only.
    /// </summary>
    public abstract class Tween
    {
        internal bool active = true, playing = true, started, completed;
        internal float elapsed;
        internal Ease ease = Ease.OutQuad;
        internal AnimationCurve curve;
        internal TweenCallback onComplete, onStepComplete;
        internal Sequence parent;
        internal UnityEngine.Object target;
        private bool _hasTarget;

        protected Tween(UnityEngine.Object target)
        {
            this.target = target;
            _hasTarget = !ReferenceEquals(target, null);
            DOTween.Add(this);
        }

        internal abstract float Duration { get; }

        /// <summary>Start values are read when the tween first runs.</summary>
        protected virtual void Startup() { }

        /// <summary>Sets the tweened value for an eased factor; final means the exact end value.</summary>
        protected abstract void Apply(float factor, bool final);

        // Unity's overloaded == tells a destroyed target.
        private bool TargetGone => _hasTarget && target == null;

        internal void Advance(float deltaTime) => Goto(elapsed + deltaTime);

        /// <summary>Moves to local time; +infinity jumps to the end.</summary>
        internal void Goto(float localTime)
        {
            if (!active || completed) return;
            if (TargetGone) { Remove(); return; }
            elapsed = localTime;
            if (!started) { started = true; Startup(); }
            var duration = Duration;
            var position = Math.Min(localTime, duration);
            var done = position >= duration;
            Apply(done ? 1f : Evaluate(position / duration), done);
            if (done && active && !completed) Finish();
        }

        private float Evaluate(float t)
        {
            if (curve != null) return curve.Evaluate(t);
            return Easing.Evaluate(ease, t);
        }

        private void Finish()
        {
            completed = true;
            playing = false;
            onStepComplete?.Invoke();
            onComplete?.Invoke();
            Remove();
        }

        internal void Remove()
        {
            active = false;
            DOTween.Remove(this);
        }

        /// <summary>complete: jumps to the end first, firing OnStepComplete and OnComplete.
        /// A tween inside a sequence is controlled by the sequence and ignores this (as DOTween does).</summary>
        public void Kill(bool complete = false)
        {
            if (!active || parent != null) return;
            if (complete && !completed) Goto(float.PositiveInfinity);
            Remove();
        }
    }

    /// <summary>Tweens one value from its start (read at startup) to an end value.</summary>
    public class Tweener : Tween
    {
        private readonly float _duration;
        private readonly Action _startup;
        private readonly Action<float, bool> _apply;

        internal Tweener(UnityEngine.Object target, float duration, Action startup, Action<float, bool> apply) : base(target)
        {
            _duration = Math.Max(0f, duration);
            _startup = startup;
            _apply = apply;
        }

        internal override float Duration => _duration;
        protected override void Startup() => _startup?.Invoke();
        protected override void Apply(float factor, bool final) => _apply(factor, final);

        /// <summary>A tweener of T through getter/setter with an unclamped lerp; ends exactly on endValue.</summary>
        internal static Tweener To<T>(UnityEngine.Object target, Func<T> getter, Action<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp)
        {
            var start = default(T);
            return new Tweener(target, duration, () => start = getter(),
                (f, final) => setter(final ? endValue : lerp(start, endValue, f)));
        }
    }

    /// <summary>A timeline of tweens, intervals and callbacks; its default ease is Linear.</summary>
    public sealed class Sequence : Tween
    {
        private readonly List<(float at, Tween tween, TweenCallback callback)> _items = new List<(float, Tween, TweenCallback)>();
        private readonly HashSet<int> _firedCallbacks = new HashSet<int>();
        private float _length;

        internal Sequence() : base(null) { ease = Ease.Linear; }

        internal override float Duration => _length;

        internal void AddTween(Tween tween)
        {
            if (tween == null || tween.parent != null || !tween.active) return;
            DOTween.Remove(tween);
            tween.parent = this;
            _items.Add((_length, tween, null));
            _length += tween.Duration;
        }

        internal void AddInterval(float interval) => _length += Math.Max(0f, interval);

        protected override void Apply(float factor, bool final)
        {
            var time = factor * _length;
            for (var i = 0; i < _items.Count; i++)
            {
                var item = _items[i];
                if (!final && time < item.at) continue;
                if (item.tween != null) item.tween.Goto(final ? float.PositiveInfinity : time - item.at);
                else if (_firedCallbacks.Add(i)) item.callback?.Invoke();
            }
        }
    }

    public static class DOTween
    {
        private static readonly List<Tween> _tweens = new List<Tween>();

        internal static void Add(Tween tween) => _tweens.Add(tween);
        internal static void Remove(Tween tween) => _tweens.Remove(tween);

        public static Sequence Sequence() => new Sequence();

        /// <summary>Advances every playing top-level tween. Tweens created by callbacks during this
        /// update start on the next one.</summary>
        public static void ManualUpdate(float deltaTime)
        {
            foreach (var tween in _tweens.ToArray())
            {
                if (!tween.active || !tween.playing || tween.parent != null) continue;
                tween.Advance(deltaTime);
            }
        }

        public static int KillAll(bool complete = false)
        {
            var all = _tweens.ToArray();
            foreach (var tween in all) tween.Kill(complete);
            _tweens.Clear();
            return all.Length;
        }
    }

    public static class DOVirtual
    {
        /// <summary>An interval sequence whose OnStepComplete is the callback (so Kill(true) calls it).</summary>
        public static Tween DelayedCall(float delay, TweenCallback callback)
        {
            var sequence = new Sequence { onStepComplete = callback };
            sequence.AddInterval(delay);
            return sequence;
        }

        public static Tweener Float(float from, float to, float duration, TweenCallback<float> onVirtualUpdate)
        {
            return new Tweener(null, duration, null,
                (f, final) => onVirtualUpdate?.Invoke(final ? to : from + (to - from) * f));
        }
    }

    /// <summary>Robert Penner's formulas, as DOTween uses them (Back overshoot 1.70158).</summary>
    internal static class Easing
    {
        private const float S = 1.70158f;

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: { var u = t - 1f; return u * u * u + 1f; }
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : (t - 1f) * (2f * t - 2f) * (2f * t - 2f) + 1f;
                case Ease.InBack: return t * t * ((S + 1f) * t - S);
                case Ease.OutBack: { var u = t - 1f; return u * u * ((S + 1f) * u + S) + 1f; }
                case Ease.InOutBack:
                {
                    const float s2 = S * 1.525f;
                    var u = t * 2f;
                    if (u < 1f) return 0.5f * (u * u * ((s2 + 1f) * u - s2));
                    u -= 2f;
                    return 0.5f * (u * u * ((s2 + 1f) * u + s2) + 2f);
                }
                default: return -t * (t - 2f); // OutQuad, DOTween's default ease
            }
        }
    }
}
