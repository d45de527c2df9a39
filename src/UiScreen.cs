/*
 * Screen root that tints its background from the theme and closes itself through its back button.
 * Enabling subscribes the back-button click and its UiElement's enabled, parent-enabled and theme
 * events, then repaints. Disabling removes them and clears the cached theme, so the next enable
 * reads the current config.
 */
using Entitas.Unity;
using UnityEngine;

[RequireComponent(typeof(UiElement))]
public class UiScreen : MonoBehaviour, IEnableable, IThemeable
{
  public UiImageButton BackButton;
  public UiBackground Background;
  
  [SerializeField] private bool _isThemeable = true;

  private UiElement _uiElement;

  private IThemeConfig _themeConfig;

  private IThemeConfig Theme => _themeConfig ?? (_themeConfig = Contexts.sharedInstance.config.theme);

  private void AddListeners()
  {
    BackButton.AddClickListener(OnBackButtonClicked);
  }

  private void RemoveListeners()
  {
    BackButton.RemoveClickListener(OnBackButtonClicked);
  }

  /// <summary>
  /// Closing goes through the entity linked to this GameObject: that entity, cast to GameEntity, is
  /// flagged destroyed instead of the GameObject being destroyed here.
  /// </summary>
  private void OnBackButtonClicked(UiImageButton button)
  {
    ((GameEntity)gameObject.GetEntityLink().entity).isDestroyed = true;
  }

  private void UpdateState()
  {
    if (IsThemeable)
    {
      // UiBackground also sets its own colour from its style when themeable, so whichever repaint
      // runs last decides the colour.
      Background.Color = Theme.ScreenBackgroundColor;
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
    AddListeners();
    AddEnableEventListeners();
    AddThemeEventListeners();
    UpdateState();
  }

  private void OnDisable()
  {
    RemoveListeners();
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
    // UpdateState does not read the enabled state, so these handlers only reapply the theme
    // colour.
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
    _themeConfig = themeConfig;
    UpdateState();
  }
}
