/*
 * Calls every registered listener when any game entity gains the LevelComplete flag. Entities
 * collected since the last run pass Filter only while they still carry the flag. Each one is given
 * to every listener held by each entity in the listener group, in group order.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyLevelCompleteEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer = new List<GameEntity>();
    /// <summary>
    /// A copy of one entity's listeners, so a listener that adds or removes listeners during its
    /// call leaves this pass unchanged.
    /// </summary>
    readonly List<IAnyLevelCompleteListener> _listenerBuffer = new List<IAnyLevelCompleteListener>();

    public AnyLevelCompleteEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyLevelCompleteListener);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.LevelComplete.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isLevelComplete;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyLevelCompleteListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyLevelComplete(e);
                }
            }
        }
    }
}
