/// <summary>
/// Wraps the input cleanup, destroying DestroyedInput-flagged entities, as one feature.
/// </summary>
public sealed class InputCleanupSystems : Feature {

    public InputCleanupSystems(Contexts contexts) {
        Add(new DestroyDestroyedInputInputSystem(contexts));
    }
}
