/*
 * When the VibrationEnabled flag is added to an app entity, calls OnAnyVibrationEnabled on each
 * listener in any entity's AnyVibrationEnabledListener list. The flag carries no data, so only the
 * entity is passed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyVibrationEnabledEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer = new List<AppEntity>();
    readonly List<IAnyVibrationEnabledListener> _listenerBuffer = new List<IAnyVibrationEnabledListener>();

    public AnyVibrationEnabledEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AnyVibrationEnabledListener);
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.VibrationEnabled.Added());
    }

    protected override bool Filter(AppEntity entity) {
        // Skips entities whose flag was cleared again between collection and Execute.
        return entity.isVibrationEnabled;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            // Each flagged entity goes to all listener entities, so two flagged entities mean two
            // calls per listener.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyVibrationEnabledListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyVibrationEnabled(e);
                }
            }
        }
    }
}
