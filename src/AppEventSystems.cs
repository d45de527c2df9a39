public sealed class AppEventSystems : Feature {

    /// <summary>
    /// Lower priorities run first; equal priorities run in name order.
    /// </summary>
    public AppEventSystems(Contexts contexts) {
        Add(new AnyGameInitializedEventSystem(contexts)); // priority: 0
        Add(new AnyLocalizationEventSystem(contexts)); // priority: 0
        Add(new AnyProgressEventSystem(contexts)); // priority: 0
        Add(new AnyVibrationEnabledEventSystem(contexts)); // priority: 0
        Add(new AnyVibrationEnabledRemovedEventSystem(contexts)); // priority: 0
    }
}
