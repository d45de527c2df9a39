/*
 * Themeable background that paints its UiImage with the sprite and colour for its Style, looked up
 * in a map built lazily from the theme. The theme comes from the shared config context unless
 * OnThemeChanged, raised by the sibling UiElement, has supplied one. Enabling subscribes and
 * repaints; disabling unsubscribes and drops both caches, so the next enable reads the current
 * theme.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sprite and colour pair that a theme supplies for one background style.
/// </summary>
[Serializable]
public class UiBackgroundStyleContent
{
  public Sprite Sprite;
  public Color Color;
}

[RequireComponent(typeof(UiElement))]
public class UiBackground : MonoBehaviour, IThemeable
{
  public UiImage Image;
  public UiBackgroundStyle Style;

  private UiElement _uiElement;

  public Sprite Sprite
  {
    get => Image.Sprite;
    set => Image.Sprite = value;
  }

  public Color Color
  {
    get => Image.Color;
    set => Image.Color = value;
  }

  private IThemeConfig _themeConfig;

  [SerializeField] private bool _isThemeable = true;

  private IThemeConfig Theme => _themeConfig ?? (_themeConfig = Contexts.sharedInstance.config.theme);

  private Dictionary<UiBackgroundStyle, UiBackgroundStyleContent> _styleContents;

  /// <summary>
  /// The style map is built from the theme that is current at that moment, and rebuilt whenever
  /// _themeConfig is cleared or replaced.
  /// </summary>
  private Dictionary<UiBackgroundStyle, UiBackgroundStyleContent> StyleContents => _styleContents ?? (_styleContents = MapStyles());

  private Dictionary<UiBackgroundStyle, UiBackgroundStyleContent> MapStyles()
  {
    var styles = new Dictionary<UiBackgroundStyle, UiBackgroundStyleContent>
    {
      {UiBackgroundStyle.Background, Theme.Background},
      {UiBackgroundStyle.Popup, Theme.PopupBackground},
      {UiBackgroundStyle.Gdpr, Theme.GdprPopupBackground}
    };
    return styles;
  }

  private void UpdateState()
  {
    if (IsThemeable)
    {
      // A Style missing from the three mapped entries throws KeyNotFoundException.
      var styleContent = StyleContents[Style];
      Image.Sprite = styleContent.Sprite;
      Image.Color = styleContent.Color;
    }

    // The scale is applied whether or not the element is themeable.
    transform.localScale = new Vector3(10f, 10f, 1f);
  }

  public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());

  public bool IsThemeable
  {
    get => _isThemeable;
    set => _isThemeable = value;
  }

  private void OnEnable()
  {
    AddThemeEventListeners();
    UpdateState();
  }

  private void OnDisable()
  {
    RemoveThemeEventListeners();
    _themeConfig = null;
    _styleContents = null;
  }

  public void AddThemeEventListeners()
  {
    UiElement.OnThemeChanged += OnThemeChanged;
  }

  public void RemoveThemeEventListeners()
  {
    UiElement.OnThemeChanged -= OnThemeChanged;
  }

  public void OnThemeChanged(IThemeConfig themeConfig)
  {
    // Storing the pushed theme and clearing the map makes StyleContents rebuild from it during
    // this repaint.
    _themeConfig = themeConfig;
    _styleContents = null;
    UpdateState();
  }
}
