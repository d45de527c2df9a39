using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// Exposes the serialized particle system and renderer.
/// </summary>
public class ShapeTileView : MonoBehaviour
{
    public ParticleSystem ParticleSystem => _particleSystem;
    public Renderer Renderer => _renderer;
    
    [SerializeField] private ParticleSystem _particleSystem;
    [SerializeField] private Renderer _renderer;
}
