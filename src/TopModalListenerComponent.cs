/// <summary>
/// Listeners held on this entity, told when it becomes TopModal.
/// </summary>
public sealed class TopModalListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ITopModalListener> value;
}
