/*
 * Data-free flag component on game entities.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game]
public sealed class PooledComponent : IComponent { }
