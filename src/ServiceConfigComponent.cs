/*
 * Holds the single IServiceConfig, the ad unit ids, in the config context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Config, Unique]
public sealed class ServiceConfigComponent : IComponent
{
    public IServiceConfig value;
}
