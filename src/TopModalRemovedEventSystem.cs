using System.Collections.Generic;
using Entitas;

/// <summary>
/// Calls OnTopModalRemoved on every listener an entity carries when that entity loses the TopModal
/// flag, for example when a newer modal takes it. Listeners are copied into a reused buffer before
/// any are called.
/// </summary>
public sealed class TopModalRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ITopModalRemovedListener> _listenerBuffer = new List<ITopModalRemovedListener>();

    public TopModalRemovedEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TopModal.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // If the flag came back before the system ran, no removal event goes out.
        return !entity.isTopModal && entity.hasTopModalRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.topModalRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTopModalRemoved(e);
            }
        }
    }
}
