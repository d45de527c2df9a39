/// <summary>
/// Receives the Localization value whenever the app entity's localization is set.
/// </summary>
public interface IAnyLocalizationListener {
    void OnAnyLocalization(AppEntity entity, Localization value);
}
