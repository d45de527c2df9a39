/// <summary>
/// Listeners held on this entity, told its ShapeColor value on each change.
/// </summary>
public sealed class ShapeColorListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IShapeColorListener> value;
}
