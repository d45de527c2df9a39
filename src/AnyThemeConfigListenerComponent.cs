/// <summary>
/// Holds the IAnyThemeConfigListener callbacks registered on one entity.
/// </summary>
public sealed class AnyThemeConfigListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyThemeConfigListener> value;
}
