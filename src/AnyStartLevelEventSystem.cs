/*
 * Sends each newly added StartLevel component in the input context to every listener stored on any
 * entity with an AnyStartLevelListener list. Each call passes the entity, its Value and its
 * IsRestart.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyStartLevelEventSystem : ReactiveSystem<InputEntity> {

    readonly IGroup<InputEntity> _listeners;
    readonly List<InputEntity> _entityBuffer = new List<InputEntity>();
    readonly List<IAnyStartLevelListener> _listenerBuffer = new List<IAnyStartLevelListener>();

    public AnyStartLevelEventSystem(Contexts contexts) : base(contexts.input) {
        _listeners = contexts.input.GetGroup(InputMatcher.AnyStartLevelListener);
    }

    protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context) {
        return context.CreateCollector(InputMatcher.StartLevel.Added());
    }

    protected override bool Filter(InputEntity entity) {
        // Drops collected entities whose StartLevel was removed again before Execute ran.
        return entity.hasStartLevel;
    }

    protected override void Execute(List<InputEntity> entities) {
        foreach (var e in entities) {
            var component = e.startLevel;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are called from a copy, so a callback that edits the registered list
                // does not break this loop.
                _listenerBuffer.AddRange(listenerEntity.anyStartLevelListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyStartLevel(e, component.Value, component.IsRestart);
                }
            }
        }
    }
}
