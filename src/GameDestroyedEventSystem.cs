/*
 * Tells each destroyed listener of a game entity that its Destroyed flag was added, before cleanup
 * destroys the entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GameDestroyedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IGameDestroyedListener> _listenerBuffer = new List<IGameDestroyedListener>();

    public GameDestroyedEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Destroyed.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Skips entities whose flag was removed again or that have no listener.
        return entity.isDestroyed && entity.hasGameDestroyedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Copies the listeners before calling them, so one that unsubscribes during
            // OnDestroyed doesn't alter the list being iterated.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameDestroyedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}
