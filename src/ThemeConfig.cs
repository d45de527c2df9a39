/*
 * Holds the theme as a Unity asset: ten label styles, four button styles, three background styles,
 * colours for image buttons, the screen, the scrollbar, the splash logo and switches, and the
 * scrollbar sprite. ThemeConfigComponent keeps one IThemeConfig in the config context. Themed
 * widgets read their values from it; UiSwitch, for example, takes SwitchOnColor while toggled and
 * SwitchOffColor otherwise.
 */
using UnityEngine;

/// <summary>
/// Theme asset; each value is a serialized field read through its IThemeConfig property.
/// </summary>
public class ThemeConfig : ScriptableObject, IThemeConfig
{
  /// <summary>
  /// One field for each UiLabelStyle value, in the same order as the enum.
  /// </summary>
  [SerializeField] private UiLabelStyleContent _copy;
  [SerializeField] private UiLabelStyleContent _title;
  [SerializeField] private UiLabelStyleContent _popupCopy;
  [SerializeField] private UiLabelStyleContent _popupTitle;
  [SerializeField] private UiLabelStyleContent _gdprCopy;
  [SerializeField] private UiLabelStyleContent _gdprTitle;
  [SerializeField] private UiLabelStyleContent _buttonText;
  [SerializeField] private UiLabelStyleContent _accentButtonText;
  [SerializeField] private UiLabelStyleContent _declineButtonText;
  [SerializeField] private UiLabelStyleContent _subtleButtonText;

  /// <summary>
  /// One field for each UiButtonStyle value: Button, Accent, Decline, Subtle.
  /// </summary>
  [SerializeField] private UiButtonStyleContent _button;
  [SerializeField] private UiButtonStyleContent _accentButton;
  [SerializeField] private UiButtonStyleContent _declineButton;
  [SerializeField] private UiButtonStyleContent _subtleButton;

  /// <summary>
  /// Plain colours for image buttons, one for enabled and one for disabled.
  /// </summary>
  [SerializeField] private Color _imageButtonColor;
  [SerializeField] private Color _imageButtonDisabledColor;

  /// <summary>
  /// One field for each UiBackgroundStyle value: Background, Popup, Gdpr.
  /// </summary>
  [SerializeField] private UiBackgroundStyleContent _background;
  [SerializeField] private UiBackgroundStyleContent _popupBackground;
  [SerializeField] private UiBackgroundStyleContent _gdprPopupBackground;

  [SerializeField] private Color _screenBackgroundColor;

  [SerializeField] private Sprite _scrollbarSprite;
  [SerializeField] private Color _scrollbarColor;

  [SerializeField] private Color _splashScreenLogoColor;

  /// <summary>
  /// UiSwitch reads these when it sets its background, both at once and when animated.
  /// </summary>
  [SerializeField] private Color _switchOnColor;
  [SerializeField] private Color _switchOffColor;

  /// <summary>
  /// Nothing in this class writes the fields. They get their values from the serialized asset, and
  /// the properties only return them.
  /// </summary>
  public UiLabelStyleContent Copy => _copy;
  public UiLabelStyleContent Title => _title;
  public UiLabelStyleContent PopupCopy => _popupCopy;
  public UiLabelStyleContent PopupTitle => _popupTitle;
  public UiLabelStyleContent GdprCopy => _gdprCopy;
  public UiLabelStyleContent GdprTitle => _gdprTitle;
  public UiLabelStyleContent ButtonText => _buttonText;
  public UiLabelStyleContent AccentButtonText => _accentButtonText;
  public UiLabelStyleContent DeclineButtonText => _declineButtonText;
  public UiLabelStyleContent SubtleButtonText => _subtleButtonText;

  public UiButtonStyleContent Button => _button;
  public UiButtonStyleContent AccentButton => _accentButton;
  public UiButtonStyleContent DeclineButton => _declineButton;
  public UiButtonStyleContent SubtleButton => _subtleButton;

  public Color ImageButtonColor => _imageButtonColor;
  public Color ImageButtonDisabledColor => _imageButtonDisabledColor;

  public UiBackgroundStyleContent Background => _background;
  public UiBackgroundStyleContent PopupBackground => _popupBackground;
  public UiBackgroundStyleContent GdprPopupBackground => _gdprPopupBackground;

  public Color ScreenBackgroundColor => _screenBackgroundColor;

  public Sprite ScrollbarSprite => _scrollbarSprite;
  public Color ScrollbarColor => _scrollbarColor;

  public Color SplashScreenLogoColor => _splashScreenLogoColor;

  public Color SwitchOnColor => _switchOnColor;
  public Color SwitchOffColor => _switchOffColor;
}
