/// <summary>
/// The IAnyPauseRemovedListener objects registered on one entity.
/// </summary>
public sealed class AnyPauseRemovedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyPauseRemovedListener> value;
}
