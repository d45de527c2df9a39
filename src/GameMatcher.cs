using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class GameMatcher {

    public static IAllOfMatcher<GameEntity> AllOf(params int[] indices) {
        return Matcher<GameEntity>.AllOf(indices);
    }

    public static IAllOfMatcher<GameEntity> AllOf(params IMatcher<GameEntity>[] matchers) {
        return Matcher<GameEntity>.AllOf(matchers);
    }

    public static IAnyOfMatcher<GameEntity> AnyOf(params int[] indices) {
        return Matcher<GameEntity>.AnyOf(indices);
    }

    public static IAnyOfMatcher<GameEntity> AnyOf(params IMatcher<GameEntity>[] matchers) {
        return Matcher<GameEntity>.AnyOf(matchers);
    }

    static IMatcher<GameEntity> _matcherAnyCloseAllPopupsListener;
    public static IMatcher<GameEntity> AnyCloseAllPopupsListener {
        get {
            if (_matcherAnyCloseAllPopupsListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyCloseAllPopupsListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyCloseAllPopupsListener = matcher;
            }

            return _matcherAnyCloseAllPopupsListener;
        }
    }

    static IMatcher<GameEntity> _matcherAnyCurrentLevelListener;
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

    static IMatcher<GameEntity> _matcherAnyCurrentLevelRemovedListener;
    public static IMatcher<GameEntity> AnyCurrentLevelRemovedListener {
        get {
            if (_matcherAnyCurrentLevelRemovedListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyCurrentLevelRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyCurrentLevelRemovedListener = matcher;
            }

            return _matcherAnyCurrentLevelRemovedListener;
        }
    }

    static IMatcher<GameEntity> _matcherAnyLevelCompleteListener;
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

    static IMatcher<GameEntity> _matcherAnyPauseListener;
    public static IMatcher<GameEntity> AnyPauseListener {
        get {
            if (_matcherAnyPauseListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyPauseListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyPauseListener = matcher;
            }

            return _matcherAnyPauseListener;
        }
    }

    static IMatcher<GameEntity> _matcherAnyPauseRemovedListener;
    public static IMatcher<GameEntity> AnyPauseRemovedListener {
        get {
            if (_matcherAnyPauseRemovedListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyPauseRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyPauseRemovedListener = matcher;
            }

            return _matcherAnyPauseRemovedListener;
        }
    }

    static IMatcher<GameEntity> _matcherAnyShowHintListener;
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

    static IMatcher<GameEntity> _matcherAnyTutorialListener;
    public static IMatcher<GameEntity> AnyTutorialListener {
        get {
            if (_matcherAnyTutorialListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyTutorialListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyTutorialListener = matcher;
            }

            return _matcherAnyTutorialListener;
        }
    }

    static IMatcher<GameEntity> _matcherAnyTutorialRemovedListener;
    public static IMatcher<GameEntity> AnyTutorialRemovedListener {
        get {
            if (_matcherAnyTutorialRemovedListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyTutorialRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyTutorialRemovedListener = matcher;
            }

            return _matcherAnyTutorialRemovedListener;
        }
    }

    static IMatcher<GameEntity> _matcherAnyTutorialStepListener;
    public static IMatcher<GameEntity> AnyTutorialStepListener {
        get {
            if (_matcherAnyTutorialStepListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.AnyTutorialStepListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnyTutorialStepListener = matcher;
            }

            return _matcherAnyTutorialStepListener;
        }
    }

    static IMatcher<GameEntity> _matcherAppCanvas;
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

    static IMatcher<GameEntity> _matcherFoldedListener;
    public static IMatcher<GameEntity> FoldedListener {
        get {
            if (_matcherFoldedListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.FoldedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFoldedListener = matcher;
            }

            return _matcherFoldedListener;
        }
    }

    static IMatcher<GameEntity> _matcherGameCanvas;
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

    static IMatcher<GameEntity> _matcherGameDestroyedListener;
    public static IMatcher<GameEntity> GameDestroyedListener {
        get {
            if (_matcherGameDestroyedListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.GameDestroyedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameDestroyedListener = matcher;
            }

            return _matcherGameDestroyedListener;
        }
    }

    static IMatcher<GameEntity> _matcherGameMenu;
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

    static IMatcher<GameEntity> _matcherLevelShapeListener;
    public static IMatcher<GameEntity> LevelShapeListener {
        get {
            if (_matcherLevelShapeListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.LevelShapeListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelShapeListener = matcher;
            }

            return _matcherLevelShapeListener;
        }
    }

    static IMatcher<GameEntity> _matcherMainMenu;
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

    static IMatcher<GameEntity> _matcherObjectPool;
    public static IMatcher<GameEntity> ObjectPool {
        get {
            if (_matcherObjectPool == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ObjectPool);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherObjectPool = matcher;
            }

            return _matcherObjectPool;
        }
    }

    static IMatcher<GameEntity> _matcherParent;
    public static IMatcher<GameEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Parent);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    static IMatcher<GameEntity> _matcherPause;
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

    static IMatcher<GameEntity> _matcherPooled;
    public static IMatcher<GameEntity> Pooled {
        get {
            if (_matcherPooled == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Pooled);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPooled = matcher;
            }

            return _matcherPooled;
        }
    }

    static IMatcher<GameEntity> _matcherPosition3;
    public static IMatcher<GameEntity> Position3 {
        get {
            if (_matcherPosition3 == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Position3);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPosition3 = matcher;
            }

            return _matcherPosition3;
        }
    }

    static IMatcher<GameEntity> _matcherPosition3Listener;
    public static IMatcher<GameEntity> Position3Listener {
        get {
            if (_matcherPosition3Listener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.Position3Listener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPosition3Listener = matcher;
            }

            return _matcherPosition3Listener;
        }
    }

    static IMatcher<GameEntity> _matcherSelectedShape;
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

    static IMatcher<GameEntity> _matcherSelectedShapeListener;
    public static IMatcher<GameEntity> SelectedShapeListener {
        get {
            if (_matcherSelectedShapeListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.SelectedShapeListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSelectedShapeListener = matcher;
            }

            return _matcherSelectedShapeListener;
        }
    }

    static IMatcher<GameEntity> _matcherSelectedShapeRemovedListener;
    public static IMatcher<GameEntity> SelectedShapeRemovedListener {
        get {
            if (_matcherSelectedShapeRemovedListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.SelectedShapeRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSelectedShapeRemovedListener = matcher;
            }

            return _matcherSelectedShapeRemovedListener;
        }
    }

    static IMatcher<GameEntity> _matcherShapeColor;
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

    static IMatcher<GameEntity> _matcherShapeColorListener;
    public static IMatcher<GameEntity> ShapeColorListener {
        get {
            if (_matcherShapeColorListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ShapeColorListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShapeColorListener = matcher;
            }

            return _matcherShapeColorListener;
        }
    }

    static IMatcher<GameEntity> _matcherShapeComplete;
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

    static IMatcher<GameEntity> _matcherShapeCompleteListener;
    public static IMatcher<GameEntity> ShapeCompleteListener {
        get {
            if (_matcherShapeCompleteListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ShapeCompleteListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShapeCompleteListener = matcher;
            }

            return _matcherShapeCompleteListener;
        }
    }

    static IMatcher<GameEntity> _matcherShape;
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

    static IMatcher<GameEntity> _matcherShapeListener;
    public static IMatcher<GameEntity> ShapeListener {
        get {
            if (_matcherShapeListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ShapeListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShapeListener = matcher;
            }

            return _matcherShapeListener;
        }
    }

    static IMatcher<GameEntity> _matcherShowHint;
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

    static IMatcher<GameEntity> _matcherShowHintListener;
    public static IMatcher<GameEntity> ShowHintListener {
        get {
            if (_matcherShowHintListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowHintListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowHintListener = matcher;
            }

            return _matcherShowHintListener;
        }
    }

    static IMatcher<GameEntity> _matcherTopModal;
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

    static IMatcher<GameEntity> _matcherTopModalListener;
    public static IMatcher<GameEntity> TopModalListener {
        get {
            if (_matcherTopModalListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.TopModalListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTopModalListener = matcher;
            }

            return _matcherTopModalListener;
        }
    }

    static IMatcher<GameEntity> _matcherTopModalRemovedListener;
    public static IMatcher<GameEntity> TopModalRemovedListener {
        get {
            if (_matcherTopModalRemovedListener == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.TopModalRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTopModalRemovedListener = matcher;
            }

            return _matcherTopModalRemovedListener;
        }
    }

    static IMatcher<GameEntity> _matcherTutorial;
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

    static IMatcher<GameEntity> _matcherView;
    public static IMatcher<GameEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Matcher<GameEntity>)Matcher<GameEntity>.AllOf(GameComponentsLookup.View);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }
}
