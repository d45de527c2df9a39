public sealed class AudioEventSystems : Feature {

    /// <summary>
    /// Lower priorities run first; equal priorities run in name order.
    /// </summary>
    public AudioEventSystems(Contexts contexts) {
        Add(new AnyMutedEventSystem(contexts)); // priority: 0
        Add(new AnyMutedRemovedEventSystem(contexts)); // priority: 0
    }
}
