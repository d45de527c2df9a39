/*
 * Read-only theme contract. IThemeable components get the whole set through OnThemeChanged, and
 * IAnyThemeConfigListener receives it whenever a config entity's ThemeConfig is set.
 */
using UnityEngine;

/// <summary>
/// The UI theme: label, button and background styles and the colours the themed UI components
/// read.
/// </summary>
public interface IThemeConfig
{
  /// <summary>
  /// Text styles come in screen, popup and GDPR-popup pairs of copy and title, plus one style for
  /// each button kind.
  /// </summary>
  UiLabelStyleContent Copy { get; }
  UiLabelStyleContent Title { get; }
  UiLabelStyleContent PopupCopy { get; }
  UiLabelStyleContent PopupTitle { get; }
  UiLabelStyleContent GdprCopy { get; }
  UiLabelStyleContent GdprTitle { get; }
  UiLabelStyleContent ButtonText { get; }
  UiLabelStyleContent AccentButtonText { get; }
  UiLabelStyleContent DeclineButtonText { get; }
  UiLabelStyleContent SubtleButtonText { get; }

  /// <summary>
  /// The four button kinds here share their names with the four button text styles above.
  /// </summary>
  UiButtonStyleContent Button { get; }
  UiButtonStyleContent AccentButton { get; }
  UiButtonStyleContent DeclineButton { get; }
  UiButtonStyleContent SubtleButton { get; }

  Color ImageButtonColor { get; }
  Color ImageButtonDisabledColor { get; }

  UiBackgroundStyleContent Background { get; }
  UiBackgroundStyleContent PopupBackground { get; }
  UiBackgroundStyleContent GdprPopupBackground { get; }

  Color ScreenBackgroundColor { get; }

  Sprite ScrollbarSprite { get; }
  Color ScrollbarColor { get; }

  Color SplashScreenLogoColor { get; }

  Color SwitchOnColor { get; }
  Color SwitchOffColor { get; }
}
