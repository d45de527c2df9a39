using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique flag. Any-listeners fire on both pause and resume.
/// </summary>
[Unique]
[Event(EventTarget.Any, EventType.Added, 0)]
[Event(EventTarget.Any, EventType.Removed, 0)]
public sealed class PauseComponent : IComponent { }
