/// <summary>
/// Maps each game component to a fixed integer index, and supplies the matching name and type
/// tables that GameContext passes in when it is built. Index i in componentNames and componentTypes
/// must describe the same component as the constant with value i, so adding, removing or reordering
/// one entry means shifting all three together. Entries are in alphabetical order of component type
/// name, which is why Shape (41) sits after ShapeCompleteListener (40).
/// </summary>
public static class GameComponentsLookup {

    /// <summary>
    /// Constants run from 0 to 50 without gaps; an entity keeps one component slot per index, so a
    /// gap wastes a slot and a repeated value makes two components share one.
    /// </summary>
    public const int AnyCloseAllPopupsListener = 0;
    public const int AnyCurrentLevelListener = 1;
    public const int AnyCurrentLevelRemovedListener = 2;
    public const int AnyLevelCompleteListener = 3;
    public const int AnyPauseListener = 4;
    public const int AnyPauseRemovedListener = 5;
    public const int AnyShowHintListener = 6;
    public const int AnyShowHintRemovedListener = 7;
    public const int AnyTutorialListener = 8;
    public const int AnyTutorialRemovedListener = 9;
    public const int AnyTutorialStepListener = 10;
    /// <summary>
    /// AppCanvas, CloseAllPopups, CurrentLevel, GameCanvas, GameMenu, LevelComplete, LevelShape,
    /// MainMenu, Pause, SelectedShape, TopModal, Tutorial and TutorialStep have single-entity
    /// accessors on GameContext that throw if more than one entity carries the component.
    /// </summary>
    public const int AppCanvas = 11;
    public const int Asset = 12;
    /// <summary>
    /// DestroyCloseAllPopupsGameSystem destroys the entities holding this during cleanup.
    /// </summary>
    public const int CloseAllPopups = 13;
    public const int CurrentLevel = 14;
    /// <summary>
    /// Entities holding this are destroyed by DestroyDestroyedGameSystem at cleanup.
    /// </summary>
    public const int Destroyed = 15;
    public const int Fold = 16;
    public const int Folded = 17;
    public const int FoldedListener = 18;
    public const int GameCanvas = 19;
    public const int GameDestroyedListener = 20;
    public const int GameMenu = 21;
    public const int Hint = 22;
    public const int LevelComplete = 23;
    public const int LevelShape = 24;
    public const int LevelShapeListener = 25;
    public const int MainMenu = 26;
    public const int Modal = 27;
    public const int ObjectPool = 28;
    public const int Parent = 29;
    public const int Pause = 30;
    public const int Pooled = 31;
    public const int Position3 = 32;
    public const int Position3Listener = 33;
    public const int SelectedShape = 34;
    public const int SelectedShapeListener = 35;
    public const int SelectedShapeRemovedListener = 36;
    public const int ShapeColor = 37;
    public const int ShapeColorListener = 38;
    public const int ShapeComplete = 39;
    public const int ShapeCompleteListener = 40;
    public const int Shape = 41;
    public const int ShapeListener = 42;
    public const int ShowHint = 43;
    public const int ShowHintListener = 44;
    public const int TopModal = 45;
    public const int TopModalListener = 46;
    public const int TopModalRemovedListener = 47;
    public const int Tutorial = 48;
    public const int TutorialStep = 49;
    public const int View = 50;

    /// <summary>
    /// Must equal the number of constants (51 for indices 0 to 50); GameContext passes it as the
    /// slot count per entity, so any index at or above it is out of range.
    /// </summary>
    public const int TotalComponents = 51;

    /// <summary>
    /// Display names by index, handed to ContextInfo so components can be reported by name instead
    /// of number.
    /// </summary>
    public static readonly string[] componentNames = {
        "AnyCloseAllPopupsListener",
        "AnyCurrentLevelListener",
        "AnyCurrentLevelRemovedListener",
        "AnyLevelCompleteListener",
        "AnyPauseListener",
        "AnyPauseRemovedListener",
        "AnyShowHintListener",
        "AnyShowHintRemovedListener",
        "AnyTutorialListener",
        "AnyTutorialRemovedListener",
        "AnyTutorialStepListener",
        "AppCanvas",
        "Asset",
        "CloseAllPopups",
        "CurrentLevel",
        "Destroyed",
        "Fold",
        "Folded",
        "FoldedListener",
        "GameCanvas",
        "GameDestroyedListener",
        "GameMenu",
        "Hint",
        "LevelComplete",
        "LevelShape",
        "LevelShapeListener",
        "MainMenu",
        "Modal",
        "ObjectPool",
        "Parent",
        "Pause",
        "Pooled",
        "Position3",
        "Position3Listener",
        "SelectedShape",
        "SelectedShapeListener",
        "SelectedShapeRemovedListener",
        "ShapeColor",
        "ShapeColorListener",
        "ShapeComplete",
        "ShapeCompleteListener",
        "Shape",
        "ShapeListener",
        "ShowHint",
        "ShowHintListener",
        "TopModal",
        "TopModalListener",
        "TopModalRemovedListener",
        "Tutorial",
        "TutorialStep",
        "View"
    };

    /// <summary>
    /// Component classes by index, stored in ContextInfo next to the names; for example entry 41 is
    /// ShapeComponent, matching Shape = 41.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AnyCloseAllPopupsListenerComponent),
        typeof(AnyCurrentLevelListenerComponent),
        typeof(AnyCurrentLevelRemovedListenerComponent),
        typeof(AnyLevelCompleteListenerComponent),
        typeof(AnyPauseListenerComponent),
        typeof(AnyPauseRemovedListenerComponent),
        typeof(AnyShowHintListenerComponent),
        typeof(AnyShowHintRemovedListenerComponent),
        typeof(AnyTutorialListenerComponent),
        typeof(AnyTutorialRemovedListenerComponent),
        typeof(AnyTutorialStepListenerComponent),
        typeof(AppCanvasComponent),
        typeof(AssetComponent),
        typeof(CloseAllPopupsComponent),
        typeof(CurrentLevelComponent),
        typeof(DestroyedComponent),
        typeof(FoldComponent),
        typeof(FoldedComponent),
        typeof(FoldedListenerComponent),
        typeof(GameCanvasComponent),
        typeof(GameDestroyedListenerComponent),
        typeof(GameMenuComponent),
        typeof(HintComponent),
        typeof(LevelCompleteComponent),
        typeof(LevelShapeComponent),
        typeof(LevelShapeListenerComponent),
        typeof(MainMenuComponent),
        typeof(ModalComponent),
        typeof(ObjectPoolComponent),
        typeof(ParentComponent),
        typeof(PauseComponent),
        typeof(PooledComponent),
        typeof(Position3Component),
        typeof(Position3ListenerComponent),
        typeof(SelectedShapeComponent),
        typeof(SelectedShapeListenerComponent),
        typeof(SelectedShapeRemovedListenerComponent),
        typeof(ShapeColorComponent),
        typeof(ShapeColorListenerComponent),
        typeof(ShapeCompleteComponent),
        typeof(ShapeCompleteListenerComponent),
        typeof(ShapeComponent),
        typeof(ShapeListenerComponent),
        typeof(ShowHintComponent),
        typeof(ShowHintListenerComponent),
        typeof(TopModalComponent),
        typeof(TopModalListenerComponent),
        typeof(TopModalRemovedListenerComponent),
        typeof(TutorialComponent),
        typeof(TutorialStepComponent),
        typeof(ViewComponent)
    };
}
