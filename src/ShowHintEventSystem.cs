/*
 * Calls OnShowHint on every listener an entity carries each time that entity gains the ShowHint
 * flag. Listeners are copied into a reused buffer first, and Filter skips entities that lost the
 * flag before the system ran.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShowHintEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IShowHintListener> _listenerBuffer = new List<IShowHintListener>();

    public ShowHintEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShowHint.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isShowHint && entity.hasShowHintListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.showHintListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShowHint(e);
            }
        }
    }
}
