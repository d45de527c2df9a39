using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Single request flag. Any-listeners fire when it is added, and the entity is destroyed at
/// cleanup.
/// </summary>
[Game]
[Unique]
[Event(EventTarget.Any, EventType.Added, 0)]
[Cleanup(CleanupMode.DestroyEntity)]
public sealed class CloseAllPopupsComponent : IComponent { }
