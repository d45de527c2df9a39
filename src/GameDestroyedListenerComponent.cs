/// <summary>
/// Listeners on a game entity that are called when Destroyed is added to it.
/// </summary>
public sealed class GameDestroyedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IGameDestroyedListener> value;
}
