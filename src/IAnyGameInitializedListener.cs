/// <summary>
/// Called when the unique GameInitialized flag is set on an app entity.
/// </summary>
public interface IAnyGameInitializedListener {
    void OnAnyGameInitialized(AppEntity entity);
}
