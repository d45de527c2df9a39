/// <summary>
/// A UI component whose interaction follows the enabled state of its UiElement.
/// </summary>
public interface IEnableable
{
  bool IsEnabled { get; set; }
}
