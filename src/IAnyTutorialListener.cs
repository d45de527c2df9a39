/// <summary>
/// Called when Tutorial is added to any game entity.
/// </summary>
public interface IAnyTutorialListener {
    void OnAnyTutorial(GameEntity entity);
}
