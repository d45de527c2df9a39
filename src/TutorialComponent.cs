/*
 * Unique game flag; Any-listeners hear when it is set and when it is cleared.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class TutorialComponent : IComponent { }
