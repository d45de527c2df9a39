/*
 * Cached single-component matchers for the config context, one for each component index. Each
 * getter creates an AllOf matcher on first read, gives it the lookup's names so it prints readable
 * component names, and keeps it in a static field. Later reads return the same object, so GetGroup
 * calls made with it reuse one group. ConfigContext finds each unique config entity through these
 * matchers.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class ConfigMatcher {

    static IMatcher<ConfigEntity> _matcherAnyThemeConfigListener;
    public static IMatcher<ConfigEntity> AnyThemeConfigListener {
        get {
            // Runs only on the first read, when it builds and caches the matcher.
            if (_matcherAnyThemeConfigListener == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.AnyThemeConfigListener);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherAnyThemeConfigListener = matcher;
            }

            return _matcherAnyThemeConfigListener;
        }
    }

    static IMatcher<ConfigEntity> _matcherAudioConfig;
    /// <summary>
    /// Used by audioConfigEntity, whose group should hold at most one entity; GetSingleEntity
    /// enforces this by throwing otherwise.
    /// </summary>
    public static IMatcher<ConfigEntity> AudioConfig {
        get {
            if (_matcherAudioConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.AudioConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherAudioConfig = matcher;
            }

            return _matcherAudioConfig;
        }
    }

    static IMatcher<ConfigEntity> _matcherLevelConfig;
    public static IMatcher<ConfigEntity> LevelConfig {
        get {
            if (_matcherLevelConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.LevelConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherLevelConfig = matcher;
            }

            return _matcherLevelConfig;
        }
    }

    static IMatcher<ConfigEntity> _matcherServiceConfig;
    public static IMatcher<ConfigEntity> ServiceConfig {
        get {
            if (_matcherServiceConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.ServiceConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherServiceConfig = matcher;
            }

            return _matcherServiceConfig;
        }
    }

    static IMatcher<ConfigEntity> _matcherThemeConfig;
    /// <summary>
    /// Backs themeConfigEntity, and through it hasThemeConfig and the theme shortcut on
    /// ConfigContext.
    /// </summary>
    public static IMatcher<ConfigEntity> ThemeConfig {
        get {
            if (_matcherThemeConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.ThemeConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherThemeConfig = matcher;
            }

            return _matcherThemeConfig;
        }
    }

    static IMatcher<ConfigEntity> _matcherViewConfig;
    public static IMatcher<ConfigEntity> ViewConfig {
        get {
            if (_matcherViewConfig == null) {
                var matcher = (Matcher<ConfigEntity>)Matcher<ConfigEntity>.AllOf(ConfigComponentsLookup.ViewConfig);
                matcher.componentNames = ConfigComponentsLookup.componentNames;
                _matcherViewConfig = matcher;
            }

            return _matcherViewConfig;
        }
    }
}
