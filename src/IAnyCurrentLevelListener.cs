/// <summary>
/// Called with the new level whenever any entity's CurrentLevel changes.
/// </summary>
public interface IAnyCurrentLevelListener {
    void OnAnyCurrentLevel(GameEntity entity, int value);
}
