/// <summary>
/// Listeners told when this entity's Position3 is added or replaced.
/// </summary>
public sealed class Position3ListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IPosition3Listener> value;
}
