/// <summary>
/// Called when CloseAllPopups is added to any game entity.
/// </summary>
public interface IAnyCloseAllPopupsListener {
    void OnAnyCloseAllPopups(GameEntity entity);
}
