/// <summary>
/// The listeners one entity registers for any GameInitialized flag being added.
/// </summary>
public sealed class AnyGameInitializedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyGameInitializedListener> value;
}
