/// <summary>
/// Fixed component indices for the config context, running from 0 to TotalComponents minus one.
/// componentNames and componentTypes list the same components in the same order, so AudioConfig's
/// index 1 also selects "AudioConfig" and AudioConfigComponent.
/// </summary>
public static class ConfigComponentsLookup {

    public const int AnyThemeConfigListener = 0;
    public const int AudioConfig = 1;
    public const int LevelConfig = 2;
    public const int ServiceConfig = 3;
    public const int ThemeConfig = 4;
    public const int ViewConfig = 5;

    public const int TotalComponents = 6;

    public static readonly string[] componentNames = {
        "AnyThemeConfigListener",
        "AudioConfig",
        "LevelConfig",
        "ServiceConfig",
        "ThemeConfig",
        "ViewConfig"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(AnyThemeConfigListenerComponent),
        typeof(AudioConfigComponent),
        typeof(LevelConfigComponent),
        typeof(ServiceConfigComponent),
        typeof(ThemeConfigComponent),
        typeof(ViewConfigComponent)
    };
}
