/*
 * Calls every registered listener with the new level value when any game entity gains
 * CurrentLevel. Entities collected since the last run pass Filter only if they still hold the
 * component. For each one, the value is read once and given, along with the entity, to every
 * listener of every listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCurrentLevelEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer = new List<GameEntity>();
    /// <summary>
    /// Listeners are copied here before being called, so a listener may change its entity's list
    /// mid-call without upsetting the loop.
    /// </summary>
    readonly List<IAnyCurrentLevelListener> _listenerBuffer = new List<IAnyCurrentLevelListener>();

    public AnyCurrentLevelEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyCurrentLevelListener);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.CurrentLevel.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasCurrentLevel;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per entity, so every listener gets the same value.
            var component = e.currentLevel;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyCurrentLevelListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyCurrentLevel(e, component.Value);
                }
            }
        }
    }
}
