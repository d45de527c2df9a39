/*
 * Calls every registered listener with the new value whenever any app entity gains Progress.
 * Filter drops entities that lost Progress before Execute. The value is read once per entity, then
 * passed with the entity to every listener of every listener entity in the group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyProgressEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer = new List<AppEntity>();
    /// <summary>
    /// Listeners are copied here first, so a listener that adds or removes listeners during its
    /// call leaves the loop intact.
    /// </summary>
    readonly List<IAnyProgressListener> _listenerBuffer = new List<IAnyProgressListener>();

    public AnyProgressEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyProgressListener);
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Progress.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasProgress;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            var component = e.progress;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyProgressListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyProgress(e, component.Value);
                }
            }
        }
    }
}
