/// <summary>
/// Called when CurrentLevel is removed from any game entity.
/// </summary>
public interface IAnyCurrentLevelRemovedListener {
    void OnAnyCurrentLevelRemoved(GameEntity entity);
}
