/// <summary>
/// Called when ShowHint is added to the entity it watches.
/// </summary>
public interface IShowHintListener {
    void OnShowHint(GameEntity entity);
}
