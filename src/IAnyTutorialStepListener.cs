/// <summary>
/// Receives the new tutorial step each time TutorialStep is set.
/// </summary>
public interface IAnyTutorialStepListener {
    void OnAnyTutorialStep(GameEntity entity, int value);
}
