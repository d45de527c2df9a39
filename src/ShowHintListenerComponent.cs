/// <summary>
/// Listeners held on this entity, told when it gains ShowHint.
/// </summary>
public sealed class ShowHintListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IShowHintListener> value;
}
