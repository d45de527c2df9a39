using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Single ViewConfig in the config context: the shape colour palette.
/// </summary>
[Config, Unique]
public sealed class ViewConfigComponent : IComponent
{
    public ViewConfig value;
}
