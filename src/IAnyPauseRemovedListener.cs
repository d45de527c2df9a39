/// <summary>
/// Called when Pause is removed from any game entity.
/// </summary>
public interface IAnyPauseRemovedListener {
    void OnAnyPauseRemoved(GameEntity entity);
}
