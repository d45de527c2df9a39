/// <summary>
/// Called when ShapeComplete is added to the entity it watches.
/// </summary>
public interface IShapeCompleteListener {
    void OnShapeComplete(GameEntity entity);
}
