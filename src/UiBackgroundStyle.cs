/// <summary>
/// Background styles of the theme; UiBackground maps each to a UiBackgroundStyleContent of
/// IThemeConfig.
/// </summary>
public enum UiBackgroundStyle
{
  Background,
  Popup,
  Gdpr
}
