/*
 * Unique set of tile positions forming the level outline. The owning entity is notified of its own
 * changes.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using UnityEngine;

[Unique, Event(EventTarget.Self)]
public sealed class LevelShapeComponent : IComponent
{
    public HashSet<Vector2Int> Tiles;
}
