/// <summary>
/// The IAnyPauseListener objects registered on one entity.
/// </summary>
public sealed class AnyPauseListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyPauseListener> value;
}
