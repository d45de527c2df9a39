/*
 * Icon-only button that follows UiButton's interaction rules but themes only its icon colour,
 * using the theme's enabled or disabled image-button colour. Pointer down requests the theme's
 * regular button sound, a click invokes registered listeners, and pointer up does nothing. All of
 * these are gated on the element and its UiElement ancestors being enabled. Enable, parent-enable
 * and theme events from its UiElement trigger repaints. There is no style map, so only the cached
 * theme is cleared on disable.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(UiElement))]
public class UiImageButton :
  MonoBehaviour,
    IPointerDownHandler,
    IPointerUpHandler,
    IPointerClickHandler,
    IEnableable,
    IThemeable
{
  public UiImage Icon;

  [SerializeField] private bool _isThemeable = true;

  /// <summary>
  /// The delegate type is nested in this class and receives a UiImageButton, so it is distinct from
  /// UiButton's.
  /// </summary>
  private UiButtonClickDelegate _onClick;

  private UiElement _uiElement;

  private IThemeConfig _themeConfig;

  private IThemeConfig Theme => _themeConfig ?? (_themeConfig = Contexts.sharedInstance.config.theme);

  private bool RespondsToInteraction => UiElement.IsEnabledInHierarchy(this.UiElement);

  public void OnPointerDown(PointerEventData eventData)
  {
    if (RespondsToInteraction)
    {
      // The sound is requested even when the button is not themeable.
      Contexts.sharedInstance.audio.CreateEntity().AddAudio(Theme.Button.Sound);
    }
  }

  public void OnPointerUp(PointerEventData eventData)
  {
  }

  public void OnPointerClick(PointerEventData eventData)
  {
    if (RespondsToInteraction)
    {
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
      // A parent-enabled event alone can change this result, since the test walks the ancestor
      // chain.
      Icon.Color = UiElement.IsEnabledInHierarchy(this.UiElement) ? Theme.ImageButtonColor : Theme.ImageButtonDisabledColor;
    }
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
    _themeConfig = null;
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
    // Replacing the cached theme is enough here, because UpdateState reads the colours straight
    // from it.
    _themeConfig = themeConfig;
    UpdateState();
  }

  public delegate void UiButtonClickDelegate(UiImageButton button);
}
