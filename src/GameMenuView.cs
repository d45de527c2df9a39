/// <summary>
/// View for the game menu, adding nothing beyond the UnityView base behavior.
/// </summary>
public class GameMenuView : UnityView
{
}
