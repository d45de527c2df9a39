/// <summary>
/// Listeners held on this entity, told the Shape tiles on each change.
/// </summary>
public sealed class ShapeListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IShapeListener> value;
}
