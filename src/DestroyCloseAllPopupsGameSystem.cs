/*
 * Destroys every game entity flagged CloseAllPopups each time Cleanup runs, looping over a
 * buffered copy of the group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyCloseAllPopupsGameSystem : ICleanupSystem {

    readonly IGroup<GameEntity> _group;
    readonly List<GameEntity> _buffer = new List<GameEntity>();

    public DestroyCloseAllPopupsGameSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.CloseAllPopups);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            // Removes the whole entity, not only the flag.
            e.Destroy();
        }
    }
}
