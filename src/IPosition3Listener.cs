/// <summary>
/// Receives the new Position3 of the entity it is registered on.
/// </summary>
public interface IPosition3Listener {
    void OnPosition3(GameEntity entity, UnityEngine.Vector3 value);
}
