/// <summary>
/// Called when VibrationEnabled is removed from an app entity.
/// </summary>
public interface IAnyVibrationEnabledRemovedListener {
    void OnAnyVibrationEnabledRemoved(AppEntity entity);
}
