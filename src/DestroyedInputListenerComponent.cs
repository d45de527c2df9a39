/// <summary>
/// Per-entity list of listeners called when that entity's DestroyedInput flag is added.
/// </summary>
public sealed class DestroyedInputListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IDestroyedInputListener> value;
}
