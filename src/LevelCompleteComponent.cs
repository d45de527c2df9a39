/*
 * Unique flag set once every level tile is covered. Listeners are notified when it is added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Unique, Event(EventTarget.Any)]
public sealed class LevelCompleteComponent : IComponent
{

}
