/*
 * Lazily built, cached matchers for the App components, one for each index in AppComponentsLookup.
 * Each getter builds an AllOf matcher for its single index on first use, attaches the component
 * name table and stores the matcher in a static field, so every later call returns that same
 * instance. Groups, collectors and unique lookups in AppContext and the vibration event systems
 * start from these properties.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AppMatcher {

    /// <summary>
    /// Null until AdsDisabled is first read; AppContext.adsDisabledEntity reaches it through
    /// GetGroup.
    /// </summary>
    static IMatcher<AppEntity> _matcherAdsDisabled;
    public static IMatcher<AppEntity> AdsDisabled {
        get {
            // The null check runs on every read, but only the first read pays for building the
            // matcher.
            if (_matcherAdsDisabled == null) {
                // AllOf with one index matches any entity that has that component, whatever else
                // it carries.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AdsDisabled);
                // With the name table attached, the matcher prints component names instead of bare
                // indices.
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAdsDisabled = matcher;
            }

            return _matcherAdsDisabled;
        }
    }

    /// <summary>
    /// Cached matcher for the game-initialized listener component.
    /// </summary>
    static IMatcher<AppEntity> _matcherAnyGameInitializedListener;
    public static IMatcher<AppEntity> AnyGameInitializedListener {
        get {
            if (_matcherAnyGameInitializedListener == null) {
                // Same one-index AllOf construction as the other matchers; only the lookup
                // constant differs.
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyGameInitializedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyGameInitializedListener = matcher;
            }

            return _matcherAnyGameInitializedListener;
        }
    }

    /// <summary>
    /// Cached matcher for entities holding a localization listener list.
    /// </summary>
    static IMatcher<AppEntity> _matcherAnyLocalizationListener;
    public static IMatcher<AppEntity> AnyLocalizationListener {
        get {
            if (_matcherAnyLocalizationListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyLocalizationListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyLocalizationListener = matcher;
            }

            return _matcherAnyLocalizationListener;
        }
    }

    /// <summary>
    /// Cached matcher for entities holding a progress listener list.
    /// </summary>
    static IMatcher<AppEntity> _matcherAnyProgressListener;
    public static IMatcher<AppEntity> AnyProgressListener {
        get {
            if (_matcherAnyProgressListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyProgressListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyProgressListener = matcher;
            }

            return _matcherAnyProgressListener;
        }
    }

    static IMatcher<AppEntity> _matcherAnyVibrationEnabledListener;
    /// <summary>
    /// AnyVibrationEnabledEventSystem builds its listener group from this matcher in its
    /// constructor.
    /// </summary>
    public static IMatcher<AppEntity> AnyVibrationEnabledListener {
        get {
            if (_matcherAnyVibrationEnabledListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyVibrationEnabledListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyVibrationEnabledListener = matcher;
            }

            return _matcherAnyVibrationEnabledListener;
        }
    }

    static IMatcher<AppEntity> _matcherAnyVibrationEnabledRemovedListener;
    /// <summary>
    /// Used for the listener group of AnyVibrationEnabledRemovedEventSystem.
    /// </summary>
    public static IMatcher<AppEntity> AnyVibrationEnabledRemovedListener {
        get {
            if (_matcherAnyVibrationEnabledRemovedListener == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.AnyVibrationEnabledRemovedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAnyVibrationEnabledRemovedListener = matcher;
            }

            return _matcherAnyVibrationEnabledRemovedListener;
        }
    }

    static IMatcher<AppEntity> _matcherGameInitialized;
    /// <summary>
    /// Backs AppContext.gameInitializedEntity and isGameInitialized.
    /// </summary>
    public static IMatcher<AppEntity> GameInitialized {
        get {
            if (_matcherGameInitialized == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.GameInitialized);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherGameInitialized = matcher;
            }

            return _matcherGameInitialized;
        }
    }

    static IMatcher<AppEntity> _matcherLanguage;
    /// <summary>
    /// Backs the Language unique lookup; SetLanguage checks it before creating an entity.
    /// </summary>
    public static IMatcher<AppEntity> Language {
        get {
            if (_matcherLanguage == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Language);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherLanguage = matcher;
            }

            return _matcherLanguage;
        }
    }

    static IMatcher<AppEntity> _matcherLocalization;
    /// <summary>
    /// Backs localizationEntity, so ReplaceLocalization can tell whether to create or to replace.
    /// </summary>
    public static IMatcher<AppEntity> Localization {
        get {
            if (_matcherLocalization == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Localization);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherLocalization = matcher;
            }

            return _matcherLocalization;
        }
    }

    static IMatcher<AppEntity> _matcherMainCamera;
    /// <summary>
    /// Backs mainCameraEntity and the duplicate check in SetMainCamera.
    /// </summary>
    public static IMatcher<AppEntity> MainCamera {
        get {
            if (_matcherMainCamera == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.MainCamera);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherMainCamera = matcher;
            }

            return _matcherMainCamera;
        }
    }

    static IMatcher<AppEntity> _matcherProgress;
    /// <summary>
    /// Matches entities with Progress, whose index is 10 in AppComponentsLookup.
    /// </summary>
    public static IMatcher<AppEntity> Progress {
        get {
            if (_matcherProgress == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.Progress);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherProgress = matcher;
            }

            return _matcherProgress;
        }
    }

    static IMatcher<AppEntity> _matcherUserAffectedByGdpr;
    /// <summary>
    /// Backs the UserAffectedByGdpr unique flag in AppContext.
    /// </summary>
    public static IMatcher<AppEntity> UserAffectedByGdpr {
        get {
            if (_matcherUserAffectedByGdpr == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.UserAffectedByGdpr);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherUserAffectedByGdpr = matcher;
            }

            return _matcherUserAffectedByGdpr;
        }
    }

    static IMatcher<AppEntity> _matcherVibrationEnabled;
    /// <summary>
    /// Also the trigger source for both vibration event systems, through Added() and Removed().
    /// </summary>
    public static IMatcher<AppEntity> VibrationEnabled {
        get {
            if (_matcherVibrationEnabled == null) {
                var matcher = (Matcher<AppEntity>)Matcher<AppEntity>.AllOf(AppComponentsLookup.VibrationEnabled);
                // Assigns a reference to the shared componentNames array; the array is not copied.
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherVibrationEnabled = matcher;
            }

            return _matcherVibrationEnabled;
        }
    }
}
