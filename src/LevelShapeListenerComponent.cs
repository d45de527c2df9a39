/// <summary>
/// Per-entity listener list that LevelShapeEventSystem notifies when LevelShape changes.
/// </summary>
public sealed class LevelShapeListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ILevelShapeListener> value;
}
