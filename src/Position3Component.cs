/*
 * Game entity position. Its Self event notifies only that entity's listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Event(EventTarget.Self)]
public sealed class Position3Component : IComponent
{
    public UnityEngine.Vector3 Value;
}
