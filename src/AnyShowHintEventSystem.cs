/*
 * Calls every registered listener when any game entity gains the ShowHint flag. Entities collected
 * since the last run pass Filter only if the flag is still set, so a flag set and cleared between
 * runs produces no call. Each one goes to every listener of every listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyShowHintEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer = new List<GameEntity>();
    /// <summary>
    /// Listeners are copied here first, so a listener that edits its entity's list mid-call cannot
    /// upset the loop.
    /// </summary>
    readonly List<IAnyShowHintListener> _listenerBuffer = new List<IAnyShowHintListener>();

    public AnyShowHintEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyShowHintListener);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShowHint.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isShowHint;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyShowHintListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShowHint(e);
                }
            }
        }
    }
}
