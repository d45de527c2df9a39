/// <summary>
/// Runs CloseAllPopups destruction, then Destroyed destruction, as one cleanup feature.
/// </summary>
public sealed class GameCleanupSystems : Feature {

    public GameCleanupSystems(Contexts contexts) {
        Add(new DestroyCloseAllPopupsGameSystem(contexts));
        Add(new DestroyDestroyedGameSystem(contexts));
    }
}
