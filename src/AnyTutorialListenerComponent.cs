/// <summary>
/// Holds the IAnyTutorialListener callbacks registered on one entity.
/// </summary>
public sealed class AnyTutorialListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyTutorialListener> value;
}
