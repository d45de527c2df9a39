/*
 * Holds the view under whose transform this entity's own view is placed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game]
public sealed class ParentComponent : IComponent
{
    public IView Value;
}
