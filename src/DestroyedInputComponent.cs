/*
 * Flag for input entities. Its self event fires when the flag is added, and cleanup destroys the
 * flagged entities.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Input, Event(EventTarget.Self, EventType.Added, 999), Cleanup(CleanupMode.DestroyEntity)]
public sealed class DestroyedInputComponent : IComponent { }
