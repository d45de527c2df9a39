/// <summary>
/// Holds the IAnyStartLevelListener callbacks registered on one entity.
/// </summary>
public sealed class AnyStartLevelListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyStartLevelListener> value;
}
