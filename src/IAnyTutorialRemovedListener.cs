/// <summary>
/// Called when Tutorial is removed, as happens after the last step.
/// </summary>
public interface IAnyTutorialRemovedListener {
    void OnAnyTutorialRemoved(GameEntity entity);
}
