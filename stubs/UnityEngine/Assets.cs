// Plain stand-in for Unity's engine part (asset types: Texture2D, Sprite, TextAsset, AudioClip, AnimationCurve); not the engine.
using System;

namespace UnityEngine
{
    public class Texture2D : Object
    {
        private readonly Color[] _pixels;

        /// <summary>A new texture of clear pixels.</summary>
        public Texture2D(int width, int height) { this.width = width; this.height = height; _pixels = new Color[Math.Max(0, width * height)]; }

        public int width { get; }
        public int height { get; }

        /// <summary>y counts from the bottom row; coordinates outside the texture are clamped to its edge.</summary>
        public Color GetPixel(int x, int y) => _pixels.Length == 0 ? Color.clear : _pixels[Index(x, y)];

        public void SetPixel(int x, int y, Color color)
        {
            if (_pixels.Length > 0) _pixels[Index(x, y)] = color;
        }

        private int Index(int x, int y) => Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1);
    }

    public class Sprite : Object
    {
        internal Sprite(Texture2D texture, Rect rect) { this.texture = texture; this.rect = rect; }

        public Texture2D texture { get; }
        public Rect rect { get; }
        public Rect textureRect => rect;
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text ?? ""; }

        public string text { get; }
    }

    public class AudioClip : Object
    {
        internal AudioClip(string name) { this.name = name; }
    }

    [Serializable]
    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    /// <summary>Piecewise linear between its keys; the default is linear from 0 to 1.</summary>
    [Serializable]
    public class AnimationCurve
    {
        public Keyframe[] keys;

        public AnimationCurve()
        {
            keys = new[] { new Keyframe(0f, 0f), new Keyframe(1f, 1f) };
        }

        /// <summary>Before the first key its value, after the last key its value, linear in between.</summary>
        public float Evaluate(float time)
        {
            if (keys == null || keys.Length == 0) return 0f;

            var sorted = (Keyframe[])keys.Clone();
            Array.Sort(sorted, (a, b) => a.time.CompareTo(b.time));
            if (time <= sorted[0].time) return sorted[0].value;

            for (int i = 1; i < sorted.Length; i++)
            {
                if (time <= sorted[i].time)
                {
                    var k0 = sorted[i - 1];
                    var k1 = sorted[i];
                    float span = k1.time - k0.time;
                    return span <= 0f ? k1.value : k0.value + (k1.value - k0.value) * (time - k0.time) / span;
                }
            }

            return sorted[sorted.Length - 1].value;
        }
    }
}
