using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Marks components that belong to the Audio context.
/// </summary>
public sealed class AudioAttribute : ContextAttribute {

    public AudioAttribute() : base("Audio") {
    }
}
