/*
 * Applies the theme's scrollbar sprite and colour to whichever of the two scrollbar images are
 * assigned. Enabling subscribes to the sibling UiElement's theme event and repaints. A theme
 * change replaces the cached theme before repainting, and disabling clears it so the next enable
 * reads the config context again.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UiElement))]
public class UiScrollView : MonoBehaviour, IThemeable
{
  public Image HorizontalScrollbar;
  public Image VerticalScrollbar;
  
  [SerializeField] private bool _isThemeable = true;

  private UiElement _uiElement;

  private IThemeConfig _themeConfig;
  
  public UiElement UiElement => _uiElement ?? (_uiElement = GetComponent<UiElement>());

  public bool IsThemeable
  {
    get => _isThemeable;
    set => _isThemeable = value;
  }
  
  private IThemeConfig Theme => _themeConfig ?? (_themeConfig = Contexts.sharedInstance.config.theme);
  
  private void OnEnable()
  {
    AddThemeEventListeners();
    UpdateState();
  }

  private void OnDisable()
  {
    RemoveThemeEventListeners();
    _themeConfig = null;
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

  private void UpdateState()
  {
    if (IsThemeable)
    {
      // Either reference may be left empty for a scroll view with one scrollbar; that side is
      // skipped.
      if (HorizontalScrollbar != null)
      {
        HorizontalScrollbar.sprite = Theme.ScrollbarSprite;
        HorizontalScrollbar.color = Theme.ScrollbarColor;
      }

      if (VerticalScrollbar != null)
      {
        VerticalScrollbar.sprite = Theme.ScrollbarSprite;
        VerticalScrollbar.color = Theme.ScrollbarColor;
      }
    }
  }
}
