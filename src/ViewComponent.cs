using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// The IView, such as a UnityView, that draws this game entity.
/// </summary>
[Game]
public sealed class ViewComponent : IComponent
{
    public IView Value;
}
