/*
 * Destroys each input entity marked DestroyedInput whenever Cleanup runs, iterating a reused
 * buffer copy of the group so destruction cannot disturb the loop.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyDestroyedInputInputSystem : ICleanupSystem {

    readonly IGroup<InputEntity> _group;
    readonly List<InputEntity> _buffer = new List<InputEntity>();

    public DestroyDestroyedInputInputSystem(Contexts contexts) {
        _group = contexts.input.GetGroup(InputMatcher.DestroyedInput);
    }

    public void Cleanup() {
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
