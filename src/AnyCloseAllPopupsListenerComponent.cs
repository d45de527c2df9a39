/// <summary>
/// The listeners one entity registers for any CloseAllPopups being added.
/// </summary>
public sealed class AnyCloseAllPopupsListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyCloseAllPopupsListener> value;
}
