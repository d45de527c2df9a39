/*
 * Game flag: adding it raises a self event at priority 999, and cleanup then destroys the entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Event(EventTarget.Self, EventType.Added, 999), Cleanup(CleanupMode.DestroyEntity)]
public sealed class DestroyedComponent : IComponent { }
