using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Flag held by at most one game entity, which TopModalSystem moves along.
/// </summary>
[Game, Unique, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class TopModalComponent : IComponent { }
