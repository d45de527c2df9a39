using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Current tutorial step, reset to 0 each time the tutorial level starts.
/// </summary>
[Game, Unique, Event(EventTarget.Any)]
public sealed class TutorialStepComponent : IComponent
{
    public int Value;
}
