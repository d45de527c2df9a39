/// <summary>
/// Receives the float Progress value whenever an app entity's progress is set.
/// </summary>
public interface IAnyProgressListener {
    void OnAnyProgress(AppEntity entity, float value);
}
