public sealed class GameEventSystems : Feature {

    /// <summary>
    /// Lower priorities run first; equal priorities run in name order.
    /// </summary>
    public GameEventSystems(Contexts contexts) {
        Add(new AnyCloseAllPopupsEventSystem(contexts)); // priority: 0
        Add(new AnyCurrentLevelEventSystem(contexts)); // priority: 0
        Add(new AnyLevelCompleteEventSystem(contexts)); // priority: 0
        Add(new FoldedEventSystem(contexts)); // priority: 0
        Add(new LevelShapeEventSystem(contexts)); // priority: 0
        Add(new SelectedShapeEventSystem(contexts)); // priority: 0
        Add(new SelectedShapeRemovedEventSystem(contexts)); // priority: 0
        Add(new ShapeColorEventSystem(contexts)); // priority: 0
        Add(new ShapeCompleteEventSystem(contexts)); // priority: 0
        Add(new ShapeEventSystem(contexts)); // priority: 0
        Add(new ShowHintEventSystem(contexts)); // priority: 0
        Add(new TopModalEventSystem(contexts)); // priority: 0
        Add(new TopModalRemovedEventSystem(contexts)); // priority: 0
        Add(new AnyShowHintRemovedEventSystem(contexts)); // priority: 1
        Add(new AnyShowHintEventSystem(contexts)); // priority: 2
        Add(new GameDestroyedEventSystem(contexts)); // priority: 999
    }
}
