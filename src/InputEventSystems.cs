public sealed class InputEventSystems : Feature {

    /// <summary>
    /// Lower priorities run first; equal priorities run in name order.
    /// </summary>
    public InputEventSystems(Contexts contexts) {
        Add(new AnyStartLevelEventSystem(contexts)); // priority: 0
        Add(new DestroyedInputEventSystem(contexts)); // priority: 999
    }
}
