/// <summary>
/// The listeners one entity registers for any Muted flag being added.
/// </summary>
public sealed class AnyMutedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyMutedListener> value;
}
