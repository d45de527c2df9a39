using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Index into the configured ShapeColors.
/// </summary>
[Event(EventTarget.Self, EventType.Added, 0)]
public sealed class ShapeColorComponent : IComponent
{
    public int Value;
}
