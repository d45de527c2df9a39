/*
 * Calls every registered listener when any game entity gains the CloseAllPopups flag. The
 * collector gathers entities whose flag was added since the last run. Filter drops any that lost
 * the flag again before Execute, and each remaining entity is handed to every listener of every
 * listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCloseAllPopupsEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer = new List<GameEntity>();
    /// <summary>
    /// Listeners are copied into this buffer before any is called, so a listener that changes its
    /// entity's list during the call does not upset the loop.
    /// </summary>
    readonly List<IAnyCloseAllPopupsListener> _listenerBuffer = new List<IAnyCloseAllPopupsListener>();

    public AnyCloseAllPopupsEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyCloseAllPopupsListener);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.CloseAllPopups.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isCloseAllPopups;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The group is copied into a reused buffer, so listener entities added or removed
            // during the calls do not disturb this pass.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyCloseAllPopupsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyCloseAllPopups(e);
                }
            }
        }
    }
}
