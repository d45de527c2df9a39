/*
 * Calls OnShapeComplete on every listener an entity carries each time that entity gains the
 * ShapeComplete flag. The listeners are copied into a reused buffer first, and Filter skips
 * entities whose flag was cleared before the system ran.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShapeCompleteEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IShapeCompleteListener> _listenerBuffer = new List<IShapeCompleteListener>();

    public ShapeCompleteEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShapeComplete.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isShapeComplete && entity.hasShapeCompleteListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shapeCompleteListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShapeComplete(e);
            }
        }
    }
}
