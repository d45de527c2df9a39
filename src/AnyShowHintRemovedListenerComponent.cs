/// <summary>
/// Holds the IAnyShowHintRemovedListener callbacks registered on one entity.
/// </summary>
public sealed class AnyShowHintRemovedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyShowHintRemovedListener> value;
}
