using UnityEngine;

/// <summary>
/// Groups main menu systems.
/// </summary>
public class MainMenuFeature : Feature
{
    public MainMenuFeature(Contexts contexts) : base()
    {
        Add(new ToggleMainMenuSystem(contexts));
    }
}
