/*
 * Reacts when a Folded component is added to a game entity, passing its success flag and mirror
 * data to every listener registered on that same entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class FoldedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IFoldedListener> _listenerBuffer = new List<IFoldedListener>();

    public FoldedEventSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Folded.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasFolded && entity.hasFoldedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity, so every listener of that entity sees the same component.
            var component = e.folded;
            _listenerBuffer.Clear();
            // Takes a snapshot of the listeners, so callbacks that register or drop listeners
            // can't break the loop.
            _listenerBuffer.AddRange(e.foldedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnFolded(e, component.Success, component.MirrorAxis, component.MirrorSign, component.MirrorEdge);
            }
        }
    }
}
