/// <summary>
/// Listeners held on this entity, told when it loses SelectedShape.
/// </summary>
public sealed class SelectedShapeRemovedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ISelectedShapeRemovedListener> value;
}
