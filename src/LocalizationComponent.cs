/// <summary>
/// Wraps the Localization data class, which is marked [App, Unique, Event(EventTarget.Any)], as a component.
/// </summary>
public sealed class LocalizationComponent : Entitas.IComponent {
    public Localization value;
}
