/// <summary>
/// Text styles of the theme; UiLabel maps each to a UiLabelStyleContent of IThemeConfig.
/// </summary>
public enum UiLabelStyle
{
  Copy,
  Title,
  PopupCopy,
  PopupTitle,
  GdprCopy,
  GdprTitle,
  ButtonText,
  AccentButtonText,
  DeclineButtonText,
  SubtleButtonText
}
