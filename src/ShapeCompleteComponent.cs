using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Set when the shape cannot fold in any direction.
/// </summary>
[Event(EventTarget.Self, EventType.Added, 0)]
public sealed class ShapeCompleteComponent : IComponent { }
