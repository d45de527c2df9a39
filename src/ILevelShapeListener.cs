/// <summary>
/// LevelShapeEventSystem calls this with the entity's LevelShape tiles after each change.
/// </summary>
public interface ILevelShapeListener {
    void OnLevelShape(GameEntity entity, System.Collections.Generic.HashSet<UnityEngine.Vector2Int> tiles);
}
