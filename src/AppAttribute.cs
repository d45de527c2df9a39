using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Marks components that belong to the App context.
/// </summary>
public sealed class AppAttribute : ContextAttribute {

    public AppAttribute() : base("App") {
    }
}
