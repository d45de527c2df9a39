/*
 * Themeable push button that colours its image and label from a style map built lazily from the
 * theme, with three looks: up, down and disabled. Pointer down shows the down look and queues its
 * style's sound as an audio entity. Pointer up restores the up look, and a click invokes the
 * registered listeners. All three do nothing unless the element and its unbroken chain of
 * UiElement ancestors are enabled. Its UiElement's enabled, parent-enabled and theme events
 * trigger repaints. They are subscribed on enable and dropped on disable, along with the cached
 * theme and map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Per-style look: one sprite, three colours, the label style used with it and the press sound.
/// </summary>
[Serializable]
public class UiButtonStyleContent
{
  public Sprite Sprite;
  public Color UpColor;
  public Color DownColor;
  public Color DisabledColor;

  public UiLabelStyle LabelStyle;
  public AudioClip Sound;
}

[RequireComponent(typeof(UiElement))]
public class UiButton :
    MonoBehaviour,
    IPointerDownHandler,
    IPointerUpHandler,
    IPointerClickHandler,
    IEnableable,
    IThemeable
{
  public UiLabel Label;
  public UiImage Image;
  public UiButtonStyle Style;

  public string Text
  {
    get => Label.Text;
    set => Label.Text = value;
  }

  [SerializeField] private bool _isThemeable = true;

  /// <summary>
  /// Multicast delegate; a listener added twice runs twice per click, and RemoveClickListener takes
  /// off one copy.
  /// </summary>
  private UiButtonClickDelegate _onClick;

  private UiElement _uiElement;

  private IThemeConfig _themeConfig;

  private IThemeConfig Theme => _themeConfig ?? (_themeConfig = Contexts.sharedInstance.config.theme);

  private Dictionary<UiButtonStyle, UiButtonStyleContent> _styleContents;

  /// <summary>
  /// Built lazily, and again after a theme change or a re-enable.
  /// </summary>
  private Dictionary<UiButtonStyle, UiButtonStyleContent> StyleContents => _styleContents ?? (_styleContents = MapStyles());

  private Dictionary<UiButtonStyle, UiButtonStyleContent> MapStyles()
  {
    var styles = new Dictionary<UiButtonStyle, UiButtonStyleContent>
    {
      {UiButtonStyle.Button, Theme.Button},
      {UiButtonStyle.Accent, Theme.AccentButton},
      {UiButtonStyle.Decline, Theme.DeclineButton},
      {UiButtonStyle.Subtle, Theme.SubtleButton}
    };
    return styles;
  }

  /// <summary>
  /// True only if this element and each UiElement ancestor, up to the first parent without one, are
  /// enabled.
  /// </summary>
  private bool RespondsToInteraction => UiElement.IsEnabledInHierarchy(this.UiElement);

  public void OnPointerDown(PointerEventData eventData)
  {
    if (RespondsToInteraction)
    {
      if (IsThemeable)
      {
        UpdateButtonDown();
      }
      // The sound is requested even when the button is not themeable, since the lookup still uses
      // Style; a style outside the four mapped keys throws here.
      Contexts.sharedInstance.audio.CreateEntity().AddAudio(StyleContents[Style].Sound);
    }
  }

  public void OnPointerUp(PointerEventData eventData)
  {
    if (RespondsToInteraction)
    {
      if (IsThemeable)
      {
        UpdateButtonUp();
      }
    }
  }

  public void OnPointerClick(PointerEventData eventData)
  {
    if (RespondsToInteraction)
    {
      // The click is checked on its own, so a button disabled between down and click does not
      // fire.
      _onClick?.Invoke(this);
    }
  }

  public void AddClickListener(UiButtonClickDelegate onClick)
  {
    _onClick += onClick;
  }

  public void RemoveClickListener(UiButtonClickDelegate onClick)
  {
    _onClick -= onClick;
  }

  private void UpdateState()
  {
    if (IsThemeable)
    {
      // Enabled in the hierarchy shows the up look, otherwise the disabled one; UpdateState never
      // selects the down look.
      if (UiElement.IsEnabledInHierarchy(this.UiElement))
      {
        UpdateButtonUp();
      }
      else
      {
        UpdateButtonDisabled();
      }
    }
  }

  private void UpdateButtonUp()
  {
    var styleContent = StyleContents[Style];
    Image.Sprite = styleContent.Sprite;
    Image.Color = styleContent.UpColor;
    Label.Style = styleContent.LabelStyle;
  }

  private void UpdateButtonDown()
  {
    var styleContent = StyleContents[Style];
    Image.Sprite = styleContent.Sprite;
    Image.Color = styleContent.DownColor;
    Label.Style = styleContent.LabelStyle;
  }

  private void UpdateButtonDisabled()
  {
    var styleContent = StyleContents[Style];
    Image.Sprite = styleContent.Sprite;
    Image.Color = styleContent.DisabledColor;
    Label.Style = styleContent.LabelStyle;
  }

  public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());

  public bool IsEnabled
  {
    get => UiElement.IsEnabled;
    set => UiElement.IsEnabled = value;
  }

  public bool IsThemeable
  {
    get => _isThemeable;
    set => _isThemeable = value;
  }

  #region Localizable

  public string LocalizeTextKey
  {
    get => Label.LocalizeTextKey;
    set => Label.LocalizeTextKey = value;
  }

  #endregion Localizable

  private void OnEnable()
  {
    AddEnableEventListeners();
    AddThemeEventListeners();
    UpdateState();
  }

  private void OnDisable()
  {
    RemoveEnableEventListeners();
    RemoveThemeEventListeners();
    // Clearing both caches makes the next enable rebuild the map from whatever theme the config
    // context then holds.
    _themeConfig = null;
    _styleContents = null;
  }

  public void AddEnableEventListeners()
  {
    UiElement.OnEnabledChanged += OnEnabledChanged;
    UiElement.OnParentEnabledChanged += OnParentEnabledChanged;
  }

  public void RemoveEnableEventListeners()
  {
    UiElement.OnEnabledChanged -= OnEnabledChanged;
    UiElement.OnParentEnabledChanged -= OnParentEnabledChanged;
  }

  public void OnEnabledChanged(UiElement uiElement, bool value)
  {
    UpdateState();
  }

  public void OnParentEnabledChanged(UiElement uiElement, bool isEnabled)
  {
    UpdateState();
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
    // The pushed theme replaces the cached one, and the map is dropped so UpdateState rebuilds it
    // from the new theme.
    _themeConfig = themeConfig;
    _styleContents = null;
    UpdateState();
  }

  public delegate void UiButtonClickDelegate(UiButton button);
}
