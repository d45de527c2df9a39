using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Float volume in the audio context; not unique, so many entities may carry it.
/// </summary>
[Audio]
public sealed class VolumeComponent : IComponent
{
    public float Value;
}
