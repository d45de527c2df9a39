/// <summary>
/// Fixes the component index of every App component. The same index selects the matching entry in
/// componentNames and componentTypes, so all three must stay in the same order. AppContext,
/// AppEntity and AppMatcher all address components through these constants.
/// </summary>
public static class AppComponentsLookup {

    public const int AdsDisabled = 0;
    public const int AnyGameInitializedListener = 1;
    public const int AnyLocalizationListener = 2;
    public const int AnyProgressListener = 3;
    public const int AnyVibrationEnabledListener = 4;
    public const int AnyVibrationEnabledRemovedListener = 5;
    public const int GameInitialized = 6;
    public const int Language = 7;
    public const int Localization = 8;
    public const int MainCamera = 9;
    public const int Progress = 10;
    public const int UserAffectedByGdpr = 11;
    public const int VibrationEnabled = 12;

    /// <summary>
    /// Equals the length of both arrays; AppContext sizes each entity's component slots with it, so
    /// it must grow with any new index.
    /// </summary>
    public const int TotalComponents = 13;

    public static readonly string[] componentNames = {
        "AdsDisabled",
        "AnyGameInitializedListener",
        "AnyLocalizationListener",
        "AnyProgressListener",
        "AnyVibrationEnabledListener",
        "AnyVibrationEnabledRemovedListener",
        "GameInitialized",
        "Language",
        "Localization",
        "MainCamera",
        "Progress",
        "UserAffectedByGdpr",
        "VibrationEnabled"
    };

    /// <summary>
    /// Example: VibrationEnabled is 12, so componentTypes[12] is VibrationEnabledComponent and
    /// componentNames[12] is "VibrationEnabled".
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AdsDisabledComponent),
        typeof(AnyGameInitializedListenerComponent),
        typeof(AnyLocalizationListenerComponent),
        typeof(AnyProgressListenerComponent),
        typeof(AnyVibrationEnabledListenerComponent),
        typeof(AnyVibrationEnabledRemovedListenerComponent),
        typeof(GameInitializedComponent),
        typeof(LanguageComponent),
        typeof(LocalizationComponent),
        typeof(MainCameraComponent),
        typeof(ProgressComponent),
        typeof(UserAffectedByGdprComponent),
        typeof(VibrationEnabledComponent)
    };
}
