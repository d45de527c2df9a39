/// <summary>
/// Receives the Shape tile set of the entity it is registered on.
/// </summary>
public interface IShapeListener {
    void OnShape(GameEntity entity, System.Collections.Generic.HashSet<UnityEngine.Vector2Int> tiles);
}
