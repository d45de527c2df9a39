/// <summary>
/// Called when SelectedShape is added to the entity it watches.
/// </summary>
public interface ISelectedShapeListener {
    void OnSelectedShape(GameEntity entity);
}
