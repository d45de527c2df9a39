/// <summary>
/// Holds the IAnyVibrationEnabledRemovedListener callbacks registered on one entity.
/// </summary>
public sealed class AnyVibrationEnabledRemovedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyVibrationEnabledRemovedListener> value;
}
