/// <summary>
/// Called when ShowHint is added to any game entity.
/// </summary>
public interface IAnyShowHintListener {
    void OnAnyShowHint(GameEntity entity);
}
