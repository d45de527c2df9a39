/// <summary>
/// Called when VibrationEnabled is set on an app entity.
/// </summary>
public interface IAnyVibrationEnabledListener {
    void OnAnyVibrationEnabled(AppEntity entity);
}
