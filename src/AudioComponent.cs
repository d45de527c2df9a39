/*
 * Component holding one audio clip on an audio-context entity, set through AddAudio.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Audio]
public sealed class AudioComponent : IComponent
{
    public UnityEngine.AudioClip Value;
}
