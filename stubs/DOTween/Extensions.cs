// Stand-in for DOTween's DG.Tweening settings and shortcut extensions (DOFade, DOScale, DOPunchScale, ...); not the real library.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// Unlike DOTween, whose setting calls leave a killed (inactive) tween untouched, this stub
        /// stores the callback or ease on any non-null tween. The same holds for the three setters
        /// below.
        /// </summary>
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onComplete = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { if (t != null) t.onStepComplete = action; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { if (t != null) { t.ease = ease; t.curve = null; } return t; }
        public static T SetEase<T>(this T t, AnimationCurve curve) where T : Tween { if (t != null) t.curve = curve; return t; }

        public static Sequence Append(this Sequence s, Tween t) { s.AddTween(t); return s; }
        public static Sequence AppendInterval(this Sequence s, float interval) { s.AddInterval(interval); return s; }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween { if (t != null && t.active) t.playing = true; return t; }
    }

    public static class ShortcutExtensions
    {
        private static float Lerp(float a, float b, float f) => a + (b - a) * f;
        private static Vector3 Lerp(Vector3 a, Vector3 b, float f) => new Vector3(Lerp(a.x, b.x, f), Lerp(a.y, b.y, f), Lerp(a.z, b.z, f));
        private static Color Lerp(Color a, Color b, float f) => new Color(Lerp(a.r, b.r, f), Lerp(a.g, b.g, f), Lerp(a.b, b.b, f), Lerp(a.a, b.a, f));

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
            Tweener.To(target, () => target.alpha, v => target.alpha = v, endValue, duration, Lerp);

        public static Tweener DOFade(this Graphic target, float endValue, float duration) =>
            Tweener.To(target, () => target.color.a, a => { var c = target.color; c.a = a; target.color = c; }, endValue, duration, Lerp);

        public static Tweener DOColor(this Graphic target, Color endValue, float duration) =>
            Tweener.To(target, () => target.color, c => target.color = c, endValue, duration, Lerp);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            Tweener.To(target, () => target.localScale, v => target.localScale = v, endValue, duration, Lerp);

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
            Tweener.To(target, () => target.localPosition.x,
                x => { var p = target.localPosition; p.x = snapping ? Mathf.Round(x) : x; target.localPosition = p; }, endValue, duration, Lerp);

        /// <summary>Pure quaternion tween: normalized spherical interpolation (unclamped for overshooting eases).</summary>
        public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration) =>
            Tweener.To(target, () => target.localRotation, q => target.localRotation = q, endValue, duration, Slerp);

        /// <summary>Scale swings toward start+punch and back, vibrato times with decaying amplitude;
        /// the swings past the start are scaled by elasticity (0..1). Ends at the start scale.</summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            var start = Vector3.zero;
            elasticity = Mathf.Clamp01(elasticity);
            vibrato = Math.Max(1, vibrato);
            // DOTween builds a punch as a chain of straight keyframe segments between alternating
            // offsets. This stub instead computes a continuous wave each frame,
            // sin(f·π·vibrato)·(1−f), so the in-between scales differ. It still starts and ends at
            // the start scale. For example, with vibrato 10 and f 0.05 the wave is sin(π/2)·0.95,
            // which gives 0.95 of the punch.
            return new Tweener(target, duration, () => start = target.localScale, (f, final) =>
            {
                var wave = (float)Math.Sin(f * Math.PI * vibrato) * (1f - f);
                if (wave < 0) wave *= elasticity;
                target.localScale = final ? start : start + punch * wave;
            });
        }

        /// <summary>Local position visits (int)(vibrato * duration) random offsets (each turned away from the
        /// previous by 180 ± randomness degrees in the XY plane, strength fading out linearly if fadeOut) and
        /// returns to the start position.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1, int vibrato = 10,
            float randomness = 90, bool snapping = false, bool fadeOut = true)
        {
            var start = Vector3.zero;
            var count = Math.Max(2, (int)(vibrato * duration));
            var points = new Vector3[count + 1]; // points[0] and points[count] are the start (zero offset)
            var angle = UnityEngine.Random.Range(0f, 360f);
            for (var i = 1; i < count; i++)
            {
                var magnitude = fadeOut ? strength * (count - i) / count : strength;
                var radians = angle * Mathf.Deg2Rad;
                points[i] = new Vector3(Mathf.Cos(radians), Mathf.Sin(radians), 0f) * magnitude;
                angle += 180f + UnityEngine.Random.Range(-randomness, randomness);
            }

            return new Tweener(target, duration, () => start = target.localPosition, (f, final) =>
            {
                if (final) { target.localPosition = start; return; }
                var x = Mathf.Clamp01(f) * count;
                var segment = Math.Min((int)x, count - 1);
                var offset = Lerp(points[segment], points[segment + 1], x - segment);
                if (snapping) offset = new Vector3(Mathf.Round(offset.x), Mathf.Round(offset.y), Mathf.Round(offset.z));
                target.localPosition = start + offset;
            }).SetEase(Ease.Linear);
        }

        private static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            var sign = 1.0;
            if (dot < 0) { dot = -dot; sign = -1.0; }
            double wa, wb;
            if (dot > 0.9995) { wa = 1 - t; wb = t; }
            else
            {
                var theta = Math.Acos(dot);
                var sin = Math.Sin(theta);
                wa = Math.Sin((1 - t) * theta) / sin;
                wb = Math.Sin(t * theta) / sin;
            }
            wb *= sign;
            double x = wa * a.x + wb * b.x, y = wa * a.y + wb * b.y, z = wa * a.z + wb * b.z, w = wa * a.w + wb * b.w;
            var n = Math.Sqrt(x * x + y * y + z * z + w * w);
            return new Quaternion((float)(x / n), (float)(y / n), (float)(z / n), (float)(w / n));
        }
    }
}
