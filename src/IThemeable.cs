/// <summary>
/// A UI component that takes its look from the theme config while IsThemeable is set.
/// </summary>
public interface IThemeable
{
  bool IsThemeable { get; set; }

  void OnThemeChanged(IThemeConfig themeConfig);
}
