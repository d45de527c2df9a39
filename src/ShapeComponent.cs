using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Grid cells the shape occupies, in level coordinates.
/// </summary>
[Event(EventTarget.Self, EventType.Added, 0)]
public sealed class ShapeComponent : IComponent
{
    public HashSet<Vector2Int> Tiles;
}
