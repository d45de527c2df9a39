using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Float progress on app entities, announced to every IAnyProgressListener whenever it is set.
/// </summary>
[App, Event(EventTarget.Any)]
public sealed class ProgressComponent : IComponent
{
    public float Value;
}
