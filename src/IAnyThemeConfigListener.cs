/// <summary>
/// Receives the theme whenever a config entity's ThemeConfig is set or replaced.
/// </summary>
public interface IAnyThemeConfigListener {
    void OnAnyThemeConfig(ConfigEntity entity, IThemeConfig value);
}
