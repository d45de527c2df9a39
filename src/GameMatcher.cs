/*
 * Gives one cached matcher per game-context component, each selecting entities that have that
 * single component, plus a pass-through AllOf for combining them. Each property builds its matcher
 * on first read, stores it in its static field, and returns that same instance on later reads.
 * Each cached matcher also gets GameComponentsLookup's name table, so its text form shows
 * component names instead of bare indices. Systems use these as collector triggers, and event
 * systems use them to find the entities holding listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class GameMatcher {

    /// <summary>
    /// Requires every component the given matchers name. Unlike the properties below, the result is
    /// built anew on each call and is given no name table.
    /// </summary>
    public static IAllOfMatcher<GameEntity> AllOf(params IMatcher<GameEntity>[] matchers) {
        return Matcher<GameEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Null until AnyCloseAllPopupsListener is first read. After that it holds the one shared
    /// instance and is never cleared.
    /// </summary>
    static IMatcher<GameEntity> _matcherAnyCloseAllPopupsListener;
    /// <summary>
    /// Entitas Any-event systems fetch a group with this kind of matcher, so they can reach every
    /// entity listening for CloseAllPopups wherever the flag is set.
    /// </summary>
    public static IMatcher<GameEntity> AnyCloseAllPopupsListener {
        get {
            if (_matcherAnyCloseAllPopupsListener == null) {
                // The cast to the concrete Matcher is needed because only that type exposes
                // componentNames. AllOf of one index tests for that component alone.
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyCloseAllPopupsListener);
                // Without the name table the matcher's text form would list raw component indices.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyCloseAllPopupsListener = matcher;
            }

            return _matcherAnyCloseAllPopupsListener;
        }
    }

    static IMatcher<GameEntity> _matcherAnyCurrentLevelListener;
    /// <summary>
    /// Finds entities that want CurrentLevel changes on any entity. IAnyCurrentLevelListener
    /// receives the new int value.
    /// </summary>
    public static IMatcher<GameEntity> AnyCurrentLevelListener {
        get {
            if (_matcherAnyCurrentLevelListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyCurrentLevelListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyCurrentLevelListener = matcher;
            }

            return _matcherAnyCurrentLevelListener;
        }
    }

    static IMatcher<GameEntity> _matcherAnyLevelCompleteListener;
    /// <summary>
    /// Finds entities registered for LevelComplete on any entity, the receivers of
    /// IAnyLevelCompleteListener calls.
    /// </summary>
    public static IMatcher<GameEntity> AnyLevelCompleteListener {
        get {
            if (_matcherAnyLevelCompleteListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyLevelCompleteListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyLevelCompleteListener = matcher;
            }

            return _matcherAnyLevelCompleteListener;
        }
    }

    static IMatcher<GameEntity> _matcherAnyShowHintListener;
    /// <summary>
    /// Matches entities waiting for ShowHint to be added anywhere. Removal has its own matcher
    /// below.
    /// </summary>
    public static IMatcher<GameEntity> AnyShowHintListener {
        get {
            if (_matcherAnyShowHintListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyShowHintListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyShowHintListener = matcher;
            }

            return _matcherAnyShowHintListener;
        }
    }

    static IMatcher<GameEntity> _matcherAnyShowHintRemovedListener;
    /// <summary>
    /// A separate listener set is told when ShowHint is removed, so add and remove subscribers stay
    /// apart.
    /// </summary>
    public static IMatcher<GameEntity> AnyShowHintRemovedListener {
        get {
            if (_matcherAnyShowHintRemovedListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyShowHintRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyShowHintRemovedListener = matcher;
            }

            return _matcherAnyShowHintRemovedListener;
        }
    }

    static IMatcher<GameEntity> _matcherAppCanvas;
    /// <summary>
    /// Tests for AppCanvas only. Combine through AllOf when more components must also be present.
    /// </summary>
    public static IMatcher<GameEntity> AppCanvas {
        get {
            if (_matcherAppCanvas == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AppCanvas);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAppCanvas = matcher;
            }

            return _matcherAppCanvas;
        }
    }

    static IMatcher<GameEntity> _matcherAsset;
    /// <summary>
    /// Matches entities with an Asset component. Every read returns the same cached instance.
    /// </summary>
    public static IMatcher<GameEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Asset);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    static IMatcher<GameEntity> _matcherCloseAllPopups;
    /// <summary>
    /// Matches entities carrying CloseAllPopups, the component whose addition
    /// IAnyCloseAllPopupsListener reports.
    /// </summary>
    public static IMatcher<GameEntity> CloseAllPopups {
        get {
            if (_matcherCloseAllPopups == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.CloseAllPopups);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCloseAllPopups = matcher;
            }

            return _matcherCloseAllPopups;
        }
    }

    static IMatcher<GameEntity> _matcherCurrentLevel;
    /// <summary>
    /// Matches entities with CurrentLevel. PlayButton checks it through the context, so it is kept
    /// as one context-wide value.
    /// </summary>
    public static IMatcher<GameEntity> CurrentLevel {
        get {
            if (_matcherCurrentLevel == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.CurrentLevel);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCurrentLevel = matcher;
            }

            return _matcherCurrentLevel;
        }
    }

    static IMatcher<GameEntity> _matcherDestroyed;
    /// <summary>
    /// Matches entities flagged Destroyed, the flag IDestroyedEntity exposes on each context that
    /// has it.
    /// </summary>
    public static IMatcher<GameEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Destroyed);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    static IMatcher<GameEntity> _matcherFold;
    /// <summary>
    /// Folded, not Fold, is what IncreaseTutorialStepOnFoldSystem collects.
    /// </summary>
    public static IMatcher<GameEntity> Fold {
        get {
            if (_matcherFold == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Fold);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFold = matcher;
            }

            return _matcherFold;
        }
    }

    static IMatcher<GameEntity> _matcherFolded;
    /// <summary>
    /// This is the collector trigger of IncreaseTutorialStepOnFoldSystem. Folded is replaced on
    /// each fold attempt, so every attempt passes through it.
    /// </summary>
    public static IMatcher<GameEntity> Folded {
        get {
            if (_matcherFolded == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Folded);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFolded = matcher;
            }

            return _matcherFolded;
        }
    }

    static IMatcher<GameEntity> _matcherGameCanvas;
    /// <summary>
    /// Matches entities with GameCanvas, a component separate from AppCanvas above.
    /// </summary>
    public static IMatcher<GameEntity> GameCanvas {
        get {
            if (_matcherGameCanvas == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.GameCanvas);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameCanvas = matcher;
            }

            return _matcherGameCanvas;
        }
    }

    static IMatcher<GameEntity> _matcherGameMenu;
    /// <summary>
    /// Single-component matcher for GameMenu, lazily cached like the others.
    /// </summary>
    public static IMatcher<GameEntity> GameMenu {
        get {
            if (_matcherGameMenu == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.GameMenu);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameMenu = matcher;
            }

            return _matcherGameMenu;
        }
    }

    static IMatcher<GameEntity> _matcherHint;
    /// <summary>
    /// Matches entities with Hint. ShowHint below is a different component with its own listeners.
    /// </summary>
    public static IMatcher<GameEntity> Hint {
        get {
            if (_matcherHint == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Hint);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHint = matcher;
            }

            return _matcherHint;
        }
    }

    static IMatcher<GameEntity> _matcherLevelComplete;
    /// <summary>
    /// Matches entities with LevelComplete, whose addition is relayed to IAnyLevelCompleteListener.
    /// </summary>
    public static IMatcher<GameEntity> LevelComplete {
        get {
            if (_matcherLevelComplete == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelComplete);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelComplete = matcher;
            }

            return _matcherLevelComplete;
        }
    }

    static IMatcher<GameEntity> _matcherLevelShape;
    /// <summary>
    /// LevelShapeEventSystem wraps this in Added(), so it collects an entity whenever LevelShape is
    /// added or replaced.
    /// </summary>
    public static IMatcher<GameEntity> LevelShape {
        get {
            if (_matcherLevelShape == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelShape);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelShape = matcher;
            }

            return _matcherLevelShape;
        }
    }

    static IMatcher<GameEntity> _matcherMainMenu;
    /// <summary>
    /// Single-component matcher for MainMenu, built and named the same way as the rest.
    /// </summary>
    public static IMatcher<GameEntity> MainMenu {
        get {
            if (_matcherMainMenu == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.MainMenu);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMainMenu = matcher;
            }

            return _matcherMainMenu;
        }
    }

    static IMatcher<GameEntity> _matcherModal;
    /// <summary>
    /// Matches modal entities. ModalUnityView leaves a linked screen enabled when its entity lacks
    /// Modal.
    /// </summary>
    public static IMatcher<GameEntity> Modal {
        get {
            if (_matcherModal == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Modal);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherModal = matcher;
            }

            return _matcherModal;
        }
    }

    static IMatcher<GameEntity> _matcherPause;
    /// <summary>
    /// Matches the holder of the Pause flag. PlayButton clears isPause on the context before it may
    /// request a level start.
    /// </summary>
    public static IMatcher<GameEntity> Pause {
        get {
            if (_matcherPause == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Pause);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPause = matcher;
            }

            return _matcherPause;
        }
    }

    static IMatcher<GameEntity> _matcherSelectedShape;
    /// <summary>
    /// Matches entities with SelectedShape, whose addition and removal each have their own
    /// per-entity listener.
    /// </summary>
    public static IMatcher<GameEntity> SelectedShape {
        get {
            if (_matcherSelectedShape == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.SelectedShape);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSelectedShape = matcher;
            }

            return _matcherSelectedShape;
        }
    }

    static IMatcher<GameEntity> _matcherShapeColor;
    /// <summary>
    /// Matches entities with ShapeColor, whose int value IShapeColorListener receives.
    /// </summary>
    public static IMatcher<GameEntity> ShapeColor {
        get {
            if (_matcherShapeColor == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ShapeColor);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShapeColor = matcher;
            }

            return _matcherShapeColor;
        }
    }

    static IMatcher<GameEntity> _matcherShapeComplete;
    /// <summary>
    /// Matches entities with ShapeComplete, reported per entity to IShapeCompleteListener.
    /// </summary>
    public static IMatcher<GameEntity> ShapeComplete {
        get {
            if (_matcherShapeComplete == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ShapeComplete);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShapeComplete = matcher;
            }

            return _matcherShapeComplete;
        }
    }

    static IMatcher<GameEntity> _matcherShape;
    /// <summary>
    /// Matches entities with Shape, the tile set IShapeListener receives. LevelShape has its own
    /// matcher.
    /// </summary>
    public static IMatcher<GameEntity> Shape {
        get {
            if (_matcherShape == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Shape);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShape = matcher;
            }

            return _matcherShape;
        }
    }

    static IMatcher<GameEntity> _matcherShowHint;
    /// <summary>
    /// Matches entities with ShowHint, the component behind both the self and the any-entity hint
    /// listeners.
    /// </summary>
    public static IMatcher<GameEntity> ShowHint {
        get {
            if (_matcherShowHint == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowHint);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowHint = matcher;
            }

            return _matcherShowHint;
        }
    }

    static IMatcher<GameEntity> _matcherTopModal;
    /// <summary>
    /// Matches the entity marked TopModal. ModalUnityView enables a modal's screen only while it
    /// holds this.
    /// </summary>
    public static IMatcher<GameEntity> TopModal {
        get {
            if (_matcherTopModal == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.TopModal);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTopModal = matcher;
            }

            return _matcherTopModal;
        }
    }

    static IMatcher<GameEntity> _matcherTutorial;
    /// <summary>
    /// Matches entities with the Tutorial flag, which IncreaseTutorialStepOnFoldSystem clears after
    /// the last step.
    /// </summary>
    public static IMatcher<GameEntity> Tutorial {
        get {
            if (_matcherTutorial == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Tutorial);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTutorial = matcher;
            }

            return _matcherTutorial;
        }
    }

    static IMatcher<GameEntity> _matcherTutorialStep;
    /// <summary>
    /// Matches the TutorialStep holder. At value 3 a successful fold gives 4, which is not below
    /// StepCount, so the step is removed.
    /// </summary>
    public static IMatcher<GameEntity> TutorialStep {
        get {
            if (_matcherTutorialStep == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.TutorialStep);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTutorialStep = matcher;
            }

            return _matcherTutorialStep;
        }
    }

}
