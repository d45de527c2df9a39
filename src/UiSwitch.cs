using DG.Tweening;
using UnityEngine;

/// <summary>
/// Themed on/off switch. The knob sits at +offset when on and -offset when off, and the background
/// takes the theme's switch on or off colour. It only shows a state; whoever owns the state sets it.
/// </summary>
[RequireComponent(typeof(UiElement))]
public class UiSwitch : MonoBehaviour, IThemeable
{
  private const float Duration = 0.2f;

  public UiImage Background;
  public Transform Knob;

  [SerializeField] private float _knobOffset = 20f;
  [SerializeField] private bool _isThemeable = true;

  private UiElement _uiElement;

  private IThemeConfig _themeConfig;

  private Tween _knobTween;
  private Tween _colorTween;

  private IThemeConfig Theme => _themeConfig ?? (_themeConfig = Contexts.sharedInstance.config.theme);

  public bool IsToggled { get; private set; }

  public void SetIsToggled(bool isToggled, bool animated = false)
  {
    IsToggled = isToggled;

    // A running animation stops where it is and the new one starts from there.
    _knobTween?.Kill();
    _colorTween?.Kill();

    var knobX = isToggled ? _knobOffset : -_knobOffset;
    if (animated)
    {
      _knobTween = Knob.DOLocalMoveX(knobX, Duration);
    }
    else
    {
      Knob.localPosition = Knob.localPosition.SetX(knobX);
    }

    if (IsThemeable)
    {
      var color = BackgroundColor;
      if (animated)
      {
        _colorTween = Background.Image.DOColor(color, Duration);
      }
      else
      {
        Background.Color = color;
      }
    }
  }

  private Color BackgroundColor => IsToggled ? Theme.SwitchOnColor : Theme.SwitchOffColor;

  private void UpdateState()
  {
    if (IsThemeable)
    {
      _colorTween?.Kill();
      Background.Color = BackgroundColor;
    }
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
