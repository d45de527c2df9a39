using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Game flag that makes the hint visible. Self events, and any-events on both add and removal,
/// notify the views.
/// </summary>
[Game, Event(EventTarget.Self), Event(EventTarget.Any, EventType.Added, 2), Event(EventTarget.Any, EventType.Removed, 1)]
public sealed class ShowHintComponent : IComponent
{
}
