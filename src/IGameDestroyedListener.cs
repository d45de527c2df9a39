/// <summary>
/// Told when the game entity it is registered on becomes Destroyed.
/// </summary>
public interface IGameDestroyedListener {
    void OnDestroyed(GameEntity entity);
}
