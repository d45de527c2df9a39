/// <summary>
/// Button styles of the theme; UiButton maps each to a UiButtonStyleContent of IThemeConfig.
/// </summary>
public enum UiButtonStyle
{
  Button,
  Accent,
  Decline,
  Subtle
}
