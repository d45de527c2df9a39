/*
 * Game-context component that stores one string Value on an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game]
public sealed class AssetComponent : IComponent
{
    public string Value;
}
