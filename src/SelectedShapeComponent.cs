using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique, so at most one shape is selected.
/// </summary>
[Unique, Event(EventTarget.Self, EventType.Added, 0), Event(EventTarget.Self, EventType.Removed, 0)]
public sealed class SelectedShapeComponent : IComponent
{
}
