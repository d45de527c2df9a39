// Plain stand-in for Unity's engine part (Camera, renderers, particles, audio, CanvasGroup); not the engine. Devices print.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        [SerializeField] private float _fieldOfView = 60f;
        [SerializeField] private float _aspect = 9f / 16f;

        /// <summary>Vertical field of view in degrees.</summary>
        public float fieldOfView { get => _fieldOfView; set => _fieldOfView = value; }

        /// <summary>Width divided by height (a portrait phone screen by default).</summary>
        public float aspect { get => _aspect; set => _aspect = value; }
    }

    /// <summary>Named colours and vectors, kept by value.</summary>
    public class MaterialPropertyBlock
    {
        private readonly Dictionary<string, Vector4> _vectors = new Dictionary<string, Vector4>();

        public void SetColor(string name, Color value) => _vectors[name] = new Vector4(value.r, value.g, value.b, value.a);

        public void SetVector(string name, Vector4 value) => _vectors[name] = value;

        internal void CopyFrom(MaterialPropertyBlock other)
        {
            _vectors.Clear();
            if (other == null) return;

            foreach (var pair in other._vectors) _vectors[pair.Key] = pair.Value;
        }
    }

    public class Renderer : Component
    {
        [SerializeField] private bool _enabled = true;
        private MaterialPropertyBlock _properties;

        public bool enabled { get => _enabled; set => _enabled = value; }

        /// <summary>Keeps a copy of the block (null clears it).</summary>
        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null)
            {
                _properties = null;
                return;
            }

            _properties = new MaterialPropertyBlock();
            _properties.CopyFrom(properties);
        }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        [SerializeField] private Color _color = Color.white;

        public Color color { get => _color; set => _color = value; }
    }

    /// <summary>A device: Play and Stop print `[particles] &lt;object name&gt; play|stop`; Emit shows nothing.</summary>
    public class ParticleSystem : Component
    {
        public void Play() => Debug.Print("particles", name + " play");

        public void Stop() => Debug.Print("particles", name + " stop");

        public void Emit(int count) { }
    }

    /// <summary>A device: what it plays is printed as `[audio] play &lt;clip name&gt; volume &lt;v&gt;`.</summary>
    public class AudioSource : Behaviour
    {
        [SerializeField] private float _volume = 1f;

        /// <summary>Plays the clip at volume * volumeScale.</summary>
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) => Sound(clip, volumeScale);

        private void Sound(AudioClip what, float scale)
        {
            if (what == null)
            {
                Debug.LogWarning("AudioSource " + name + ": no AudioClip to play");
                return;
            }

            if (!isActiveAndEnabled)
            {
                Debug.LogWarning("AudioSource " + name + ": cannot play a disabled audio source");
                return;
            }

            Debug.Print("audio", "play " + what.name + " volume " + (_volume * scale).ToString("0.###", CultureInfo.InvariantCulture));
        }
    }

    public class CanvasGroup : Behaviour
    {
        [SerializeField] private float _alpha = 1f;

        public float alpha { get => _alpha; set => _alpha = Mathf.Clamp01(value); }
    }
}
