/// <summary>
/// Listeners on a game entity that are notified when Folded is added to it.
/// </summary>
public sealed class FoldedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IFoldedListener> value;
}
