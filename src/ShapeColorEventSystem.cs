/*
 * Passes an entity's new ShapeColor value to every listener on that entity whenever the component
 * is added or replaced. Filter drops entities that lost the colour or their listeners before the
 * system ran.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShapeColorEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IShapeColorListener> _listenerBuffer = new List<IShapeColorListener>();

    public ShapeColorEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShapeColor.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasShapeColor && entity.hasShapeColorListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.shapeColor;
            _listenerBuffer.Clear();
            // Copied first, so a listener that unsubscribes during its callback does not change
            // the list being walked.
            _listenerBuffer.AddRange(e.shapeColorListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShapeColor(e, component.Value);
            }
        }
    }
}
