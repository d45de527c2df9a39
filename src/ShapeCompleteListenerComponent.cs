/// <summary>
/// Listeners held on this entity, told when it gains ShapeComplete.
/// </summary>
public sealed class ShapeCompleteListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IShapeCompleteListener> value;
}
