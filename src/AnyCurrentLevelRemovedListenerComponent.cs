/// <summary>
/// The IAnyCurrentLevelRemovedListener objects registered on one entity.
/// </summary>
public sealed class AnyCurrentLevelRemovedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyCurrentLevelRemovedListener> value;
}
