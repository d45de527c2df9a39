/// <summary>
/// Receives the level to start and whether the start is a restart.
/// </summary>
public interface IAnyStartLevelListener {
    void OnAnyStartLevel(InputEntity entity, int value, bool isRestart);
}
