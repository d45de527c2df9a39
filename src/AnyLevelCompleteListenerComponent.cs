/// <summary>
/// The listeners one entity registers for any LevelComplete flag being added.
/// </summary>
public sealed class AnyLevelCompleteListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyLevelCompleteListener> value;
}
