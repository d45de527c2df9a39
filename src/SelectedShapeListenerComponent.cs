/// <summary>
/// Listeners held on this entity, told when it gains SelectedShape.
/// </summary>
public sealed class SelectedShapeListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ISelectedShapeListener> value;
}
