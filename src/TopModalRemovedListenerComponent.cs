/// <summary>
/// Listeners held on this entity, told when it stops being TopModal.
/// </summary>
public sealed class TopModalRemovedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ITopModalRemovedListener> value;
}
