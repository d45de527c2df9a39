/// <summary>
/// The listeners one entity registers for any ShowHint flag being added.
/// </summary>
public sealed class AnyShowHintListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyShowHintListener> value;
}
