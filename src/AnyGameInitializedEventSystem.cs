/*
 * Calls every registered listener when any app entity gains the GameInitialized flag. The
 * collector keeps flag additions made since the last run. Filter skips an entity whose flag was
 * removed again before Execute, so a short-lived flag produces no call. Each remaining entity goes
 * to every listener of every listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyGameInitializedEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer = new List<AppEntity>();
    /// <summary>
    /// Listeners are copied here before being called, so a listener that edits its entity's list
    /// does not disturb the loop.
    /// </summary>
    readonly List<IAnyGameInitializedListener> _listenerBuffer = new List<IAnyGameInitializedListener>();

    public AnyGameInitializedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyGameInitializedListener);
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.GameInitialized.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.isGameInitialized;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyGameInitializedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyGameInitialized(e);
                }
            }
        }
    }
}
