/*
 * Unique app flag; each time it is set, IAnyGameInitializedListener implementers are told.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any)]
public sealed class GameInitializedComponent : IComponent { }
