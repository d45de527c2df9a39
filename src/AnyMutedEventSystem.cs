/*
 * Calls every registered listener when any audio entity gains the Muted flag. Entities collected
 * since the last run pass Filter only if still muted, so muting and unmuting between runs produces
 * no call. Each one goes to every listener of every listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyMutedEventSystem : ReactiveSystem<AudioEntity> {

    readonly IGroup<AudioEntity> _listeners;
    readonly List<AudioEntity> _entityBuffer = new List<AudioEntity>();
    /// <summary>
    /// Listeners are copied here first, so a listener that edits its entity's list mid-call cannot
    /// disturb the loop.
    /// </summary>
    readonly List<IAnyMutedListener> _listenerBuffer = new List<IAnyMutedListener>();

    public AnyMutedEventSystem(Contexts contexts) : base(contexts.audio) {
        _listeners = contexts.audio.GetGroup(AudioMatcher.AnyMutedListener);
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context) {
        return context.CreateCollector(AudioMatcher.Muted.Added());
    }

    protected override bool Filter(AudioEntity entity) {
        return entity.isMuted;
    }

    protected override void Execute(List<AudioEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyMutedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyMuted(e);
                }
            }
        }
    }
}
