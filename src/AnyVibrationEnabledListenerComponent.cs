/// <summary>
/// Holds the IAnyVibrationEnabledListener callbacks registered on one entity.
/// </summary>
public sealed class AnyVibrationEnabledListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyVibrationEnabledListener> value;
}
