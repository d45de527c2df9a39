/// <summary>
/// Called when LevelComplete is added to any game entity.
/// </summary>
public interface IAnyLevelCompleteListener {
    void OnAnyLevelComplete(GameEntity entity);
}
