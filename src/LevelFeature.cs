/// <summary>
/// Registers the level start, tutorial-on-start and level completion systems, in that order.
/// </summary>
public class LevelFeature : Feature
{
    public LevelFeature(Contexts contexts)
    {
        Add(new StartLevelSystem(contexts));
        Add(new SetTutorialOnStartLevelSystem(contexts));
        Add(new LevelCompleteSystem(contexts));
    }
}
