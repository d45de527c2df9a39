/// <summary>
/// Called when Pause is added to any game entity.
/// </summary>
public interface IAnyPauseListener {
    void OnAnyPause(GameEntity entity);
}
