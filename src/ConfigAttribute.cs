using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Marks components that belong to the Config context.
/// </summary>
public sealed class ConfigAttribute : ContextAttribute {

    public ConfigAttribute() : base("Config") {
    }
}
