/*
 * Calls every registered listener when any game entity loses the ShowHint flag. The collector
 * reacts to removal. Filter keeps only entities still without the flag when Execute runs, so a
 * flag cleared and set again between runs produces no call. Each entity is handed to every
 * listener of every listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyShowHintRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer = new List<GameEntity>();
    /// <summary>
    /// Listeners are copied here before being called, so a listener that changes its entity's list
    /// does not disturb this pass.
    /// </summary>
    readonly List<IAnyShowHintRemovedListener> _listenerBuffer = new List<IAnyShowHintRemovedListener>();

    public AnyShowHintRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyShowHintRemovedListener);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShowHint.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.isShowHint;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyShowHintRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShowHintRemoved(e);
                }
            }
        }
    }
}
