/// <summary>
/// Called when SelectedShape is removed from the entity it watches.
/// </summary>
public interface ISelectedShapeRemovedListener {
    void OnSelectedShapeRemoved(GameEntity entity);
}
