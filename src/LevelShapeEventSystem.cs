/*
 * Forwards each addition or replacement of LevelShape on a game entity to that entity's own
 * listeners, passing the tile set. The listeners are copied into a reused buffer before the calls,
 * so a listener that adds or removes listeners mid-call does not disturb the loop.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LevelShapeEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ILevelShapeListener> _listenerBuffer = new List<ILevelShapeListener>();

    public LevelShapeEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.LevelShape.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // The entity may lose its shape or listeners between collection and execution.
        return entity.hasLevelShape && entity.hasLevelShapeListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.levelShape;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.levelShapeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLevelShape(e, component.Tiles);
            }
        }
    }
}
