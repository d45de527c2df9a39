public sealed class ConfigEventSystems : Feature {

    /// <summary>
    /// Lower priorities run first; equal priorities run in name order.
    /// </summary>
    public ConfigEventSystems(Contexts contexts) {
        Add(new AnyThemeConfigEventSystem(contexts)); // priority: 0
    }
}
