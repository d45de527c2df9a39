/*
 * Themeable, localizable text label over a TextMeshPro component. Its font, colour and maximum
 * auto-size come from a lazily built style map, rebuilt when the sibling UiElement pushes a new
 * theme or after a re-enable. Its text comes from the app context's localization table, looked up
 * by the stored key. Enabling subscribes to theme changes, creates an app listener entity for
 * localization changes, then applies both. Disabling undoes this and clears the caches.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Per-style text look: TextMeshPro font asset, colour, and the cap applied as fontSizeMax.
/// </summary>
[Serializable]
public class UiLabelStyleContent
{
  public TMP_FontAsset Font;
  public Color Color;
  public float MaxSize;
}

[RequireComponent(typeof(UiElement))]
public class UiLabel : MonoBehaviour, IThemeable, IAnyLocalizationListener
{
  public TextMeshProUGUI Label;
  public UiLabelStyle Style;
  
  [SerializeField] private bool _isThemeable = true;

  private UiElement _uiElement;

  public string Text
  {
    get => Label.text;
    set => Label.text = value;
  }
  
  public Color Color
  {
    get => Label.color;
    set => Label.color = value;
  }

  private IThemeConfig _themeConfig;

  private IThemeConfig Theme => _themeConfig ?? (_themeConfig = Contexts.sharedInstance.config.theme);

  private Dictionary<UiLabelStyle, UiLabelStyleContent> _styleContents;

  /// <summary>
  /// Cached from the theme at first use, and rebuilt after a theme change or a re-enable.
  /// </summary>
  private Dictionary<UiLabelStyle, UiLabelStyleContent> StyleContents => _styleContents ?? (_styleContents = MapStyles());

  private Dictionary<UiLabelStyle, UiLabelStyleContent> MapStyles()
  {
    var styles = new Dictionary<UiLabelStyle, UiLabelStyleContent>
    {
      {UiLabelStyle.Copy, Theme.Copy},
      {UiLabelStyle.Title, Theme.Title},
      {UiLabelStyle.PopupCopy, Theme.PopupCopy},
      {UiLabelStyle.PopupTitle, Theme.PopupTitle},
      {UiLabelStyle.GdprCopy, Theme.GdprCopy},
      {UiLabelStyle.GdprTitle, Theme.GdprTitle},
      {UiLabelStyle.ButtonText, Theme.ButtonText},
      {UiLabelStyle.AccentButtonText, Theme.AccentButtonText},
      {UiLabelStyle.DeclineButtonText, Theme.DeclineButtonText},
      {UiLabelStyle.SubtleButtonText, Theme.SubtleButtonText}
    };
    return styles;
  }

  private void UpdateState()
  {
    if (IsThemeable)
    {
      // A Style outside the ten mapped keys throws KeyNotFoundException.
      var styleContent = StyleContents[Style];
      Label.font = styleContent.Font;
      Label.color = styleContent.Color;
      Label.fontSizeMax = styleContent.MaxSize;
    }
  }

  public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());

  public bool IsThemeable
  {
    get => _isThemeable;
    set => _isThemeable = value;
  }

  #region Localizable

  /// <summary>
  /// Hidden in the Inspector; the key is set through LocalizeTextKey.
  /// </summary>
  [SerializeField]
  [HideInInspector]
  private string _localizeTextKey;

  public bool IsLocalizable
  {
    get => _isLocalizable;
    set => _isLocalizable = value;
  }
  
  [SerializeField] private bool _isLocalizable = true;

  public string LocalizeTextKey
  {
    get => _localizeTextKey;
    set
    {
      _localizeTextKey = value;
      // Setting the key relocalizes at once, so a newly assigned key shows without waiting for a
      // localization event.
      Localize();
    }
  }

  private AppEntity _listener;

  #endregion Localizable

  private void OnEnable()
  {
    AddThemeEventListeners();

    var contexts = Contexts.sharedInstance;
    _listener = contexts.app.CreateEntity();
    _listener.AddAnyLocalizationListener(this);

    UpdateState();
    Localize();
  }

  private void OnDisable()
  {
    RemoveThemeEventListeners();

    // The entity created in OnEnable is destroyed, so a disabled label stops receiving
    // localization callbacks.
    _listener.Destroy();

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
    _themeConfig = themeConfig;
    _styleContents = null;
    UpdateState();
  }

  public void OnAnyLocalization(AppEntity entity, Localization value)
  {
    // The passed table is ignored; Localize reads the current one from the context.
    Localize();
  }

  private void Localize()
  {
    if (IsLocalizable)
    {
      var contexts = Contexts.sharedInstance;
      // Before any localization exists, the existing text is left unchanged.
      if (contexts.app.hasLocalization)
      {
        // Whatever the table returns for the key replaces Text, overwriting any text set directly.
        Text = contexts.app.localization.value[_localizeTextKey];
      }
    }
  }
}
