/// <summary>
/// The listeners one entity registers for any Localization being added.
/// </summary>
public sealed class AnyLocalizationListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyLocalizationListener> value;
}
