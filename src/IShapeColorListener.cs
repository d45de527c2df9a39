/// <summary>
/// Receives the int ShapeColor value of the entity it is registered on.
/// </summary>
public interface IShapeColorListener {
    void OnShapeColor(GameEntity entity, int value);
}
