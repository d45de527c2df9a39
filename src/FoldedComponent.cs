using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Outcome of a fold attempt: axis 0 is x and 1 is y, the sign is the fold direction, and the edge
/// is the mirror coordinate.
/// </summary>
[Event(EventTarget.Self, EventType.Added, 0)]
public sealed class FoldedComponent : IComponent
{
    public bool Success;
    public int MirrorAxis;
    public int MirrorSign;
    public int MirrorEdge;
}
