/// <summary>
/// The listeners one entity registers for any Muted flag being removed.
/// </summary>
public sealed class AnyMutedRemovedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyMutedRemovedListener> value;
}
