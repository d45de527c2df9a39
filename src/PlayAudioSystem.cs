using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// Plays each Audio entity's clip once, at its Volume or else at full volume, unless audio is
/// muted. The entity is a one-shot request and is destroyed either way.
/// </summary>
public sealed class PlayAudioSystem : ReactiveSystem<AudioEntity>
{
    private readonly Contexts _contexts;
    private AudioSource _audioSource;

    public PlayAudioSystem(Contexts contexts) : base(contexts.audio)
    {
        _contexts = contexts;
    }

    /// <summary>
    /// Made on first use, and made again if the scene lost it.
    /// </summary>
    private AudioSource AudioSource
    {
        get
        {
            if (_audioSource == null)
            {
                _audioSource = new GameObject("Audio").AddComponent<AudioSource>();
            }

            return _audioSource;
        }
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context)
    {
        return context.CreateCollector(AudioMatcher.Audio);
    }

    protected override bool Filter(AudioEntity entity)
    {
        return entity.hasAudio;
    }

    protected override void Execute(List<AudioEntity> entities)
    {
        foreach (var entity in entities)
        {
            // A style without a sound gives a null clip, which plays nothing.
            if (!_contexts.audio.isMuted && entity.audio.Value != null)
            {
                AudioSource.PlayOneShot(entity.audio.Value, entity.hasVolume ? entity.volume.Value : 1f);
            }

            entity.Destroy();
        }
    }
}
