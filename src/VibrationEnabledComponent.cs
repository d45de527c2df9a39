using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique app flag; Any-listeners hear when it is set and when it is cleared.
/// </summary>
[App, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class VibrationEnabledComponent : IComponent { }
