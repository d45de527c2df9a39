using System.Collections.Generic;
using Entitas;

/// <summary>
/// Calls OnTopModal on every listener an entity carries when TopModalSystem gives that entity the
/// TopModal flag. Listeners are copied into a reused buffer first, and Filter skips entities that
/// lost the flag again before the system ran.
/// </summary>
public sealed class TopModalEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ITopModalListener> _listenerBuffer = new List<ITopModalListener>();

    public TopModalEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TopModal.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isTopModal && entity.hasTopModalListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.topModalListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTopModal(e);
            }
        }
    }
}
