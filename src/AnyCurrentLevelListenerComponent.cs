/// <summary>
/// The listeners one entity registers for any CurrentLevel being added.
/// </summary>
public sealed class AnyCurrentLevelListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyCurrentLevelListener> value;
}
