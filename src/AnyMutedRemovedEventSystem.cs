/*
 * Calls every registered listener when any audio entity loses the Muted flag. The collector reacts
 * to removal. Filter keeps only entities still unmuted when Execute runs, so unmuting and then
 * muting again between runs produces no call. Each entity goes to every listener of every listener
 * entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyMutedRemovedEventSystem : ReactiveSystem<AudioEntity> {

    readonly IGroup<AudioEntity> _listeners;
    readonly List<AudioEntity> _entityBuffer = new List<AudioEntity>();
    /// <summary>
    /// Listeners are copied here before being called, so changes a listener makes to its entity's
    /// list do not affect this pass.
    /// </summary>
    readonly List<IAnyMutedRemovedListener> _listenerBuffer = new List<IAnyMutedRemovedListener>();

    public AnyMutedRemovedEventSystem(Contexts contexts) : base(contexts.audio) {
        _listeners = contexts.audio.GetGroup(AudioMatcher.AnyMutedRemovedListener);
    }

    protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context) {
        return context.CreateCollector(AudioMatcher.Muted.Removed());
    }

    protected override bool Filter(AudioEntity entity) {
        return !entity.isMuted;
    }

    protected override void Execute(List<AudioEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyMutedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyMutedRemoved(e);
                }
            }
        }
    }
}
