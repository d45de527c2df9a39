/// <summary>
/// Groups the game-menu systems, which here is ToggleGameMenuSystem alone.
/// </summary>
public class GameMenuFeature : Feature
{
    public GameMenuFeature(Contexts contexts)
    {
        Add(new ToggleGameMenuSystem(contexts));
    }
}
