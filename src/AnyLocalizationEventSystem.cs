/*
 * Calls every registered listener with the new value whenever any app entity gains Localization.
 * Filter keeps only entities that still hold the component when Execute runs. The value is read
 * once per entity and given, with the entity, to every listener of every listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyLocalizationEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer = new List<AppEntity>();
    /// <summary>
    /// Listeners are copied here first, so a listener that changes its entity's list during the
    /// call does not upset the loop.
    /// </summary>
    readonly List<IAnyLocalizationListener> _listenerBuffer = new List<IAnyLocalizationListener>();

    public AnyLocalizationEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyLocalizationListener);
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Localization.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasLocalization;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity, so all listeners see the same value.
            var component = e.localization;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyLocalizationListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyLocalization(e, component.value);
                }
            }
        }
    }
}
