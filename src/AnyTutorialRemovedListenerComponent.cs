/// <summary>
/// Holds the IAnyTutorialRemovedListener callbacks registered on one entity.
/// </summary>
public sealed class AnyTutorialRemovedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyTutorialRemovedListener> value;
}
