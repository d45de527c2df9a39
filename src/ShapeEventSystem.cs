/*
 * Passes an entity's Shape tiles to every listener on that entity whenever Shape is added or
 * replaced. Listeners are copied into a reused buffer first, so a callback may unsubscribe safely.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShapeEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IShapeListener> _listenerBuffer = new List<IShapeListener>();

    public ShapeEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Shape.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // An entity that lost Shape before the system ran has no tiles to send.
        return entity.hasShape && entity.hasShapeListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.shape;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shapeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShape(e, component.Tiles);
            }
        }
    }
}
