/*
 * Calls OnSelectedShapeRemoved on every listener an entity carries each time that entity loses the
 * SelectedShape flag. The listeners are copied into a reused buffer before any are called, so
 * callbacks may change the entity's list.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SelectedShapeRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ISelectedShapeRemovedListener> _listenerBuffer = new List<ISelectedShapeRemovedListener>();

    public SelectedShapeRemovedEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.SelectedShape.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // If the flag was set again before the system ran, no removal event goes out.
        return !entity.isSelectedShape && entity.hasSelectedShapeRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.selectedShapeRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSelectedShapeRemoved(e);
            }
        }
    }
}
