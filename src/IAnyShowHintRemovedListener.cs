/// <summary>
/// Called when ShowHint is removed from any game entity.
/// </summary>
public interface IAnyShowHintRemovedListener {
    void OnAnyShowHintRemoved(GameEntity entity);
}
