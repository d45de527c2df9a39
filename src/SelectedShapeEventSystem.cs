/*
 * Calls OnSelectedShape on every listener an entity carries each time that entity gains the
 * SelectedShape flag. Filter checks again because the flag or the listeners may be gone by the
 * time the system runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SelectedShapeEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ISelectedShapeListener> _listenerBuffer = new List<ISelectedShapeListener>();

    public SelectedShapeEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.SelectedShape.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isSelectedShape && entity.hasSelectedShapeListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Copied first, so a listener that unsubscribes during its callback does not change
            // the list being walked.
            _listenerBuffer.AddRange(e.selectedShapeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSelectedShape(e);
            }
        }
    }
}
