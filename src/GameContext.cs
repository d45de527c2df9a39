/// <summary>
/// Entity store for the Game context, sized from GameComponentsLookup, plus shortcuts for
/// components meant to exist on at most one entity. Each shortcut finds its entity through a
/// matcher group on every access rather than caching it. Flag shortcuts (isX) create a new entity
/// when switched on and destroy the whole entity when switched off; value shortcuts follow Set
/// (fails if present), Replace (creates or updates) and Remove (destroys the entity).
/// </summary>
public sealed class GameContext : Entitas.Context<GameEntity> {

    /// <summary>
    /// Arguments: 51 component slots, entity creation indices starting at 0, name and type tables
    /// for reporting, SafeAERC reference counting for retained entities, and a factory that makes
    /// GameEntity instances.
    /// </summary>
    public GameContext()
        : base(GameComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Game",
                GameComponentsLookup.componentNames,
                GameComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new GameEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity yields null when no entity has AppCanvas and throws when more than one does,
    /// so every accessor below relies on the one-entity rule.
    /// </summary>
    public GameEntity appCanvasEntity { get { return GetGroup(GameMatcher.AppCanvas).GetSingleEntity(); } }
    public bool isAppCanvas {
        get { return appCanvasEntity != null; }
        set {
            var entity = appCanvasEntity;
            // Acts only when the requested state differs: true with no entity creates one, false
            // with an entity destroys it, and the other two cases do nothing.
            if (value != (entity != null)) {
                if (value) {
                    // Creates a new, otherwise empty entity; to mark an existing entity, set the
                    // flag on that entity rather than on the context.
                    CreateEntity().isAppCanvas = true;
                } else {
                    // Destroys the entity itself, so any other components it carries are lost too.
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity closeAllPopupsEntity { get { return GetGroup(GameMatcher.CloseAllPopups).GetSingleEntity(); } }
    /// <summary>
    /// Switching this on creates the entity that DestroyCloseAllPopupsGameSystem destroys at
    /// cleanup, so it reads true only until that cleanup runs.
    /// </summary>
    public bool isCloseAllPopups {
        get { return closeAllPopupsEntity != null; }
        set {
            var entity = closeAllPopupsEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isCloseAllPopups = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity currentLevelEntity { get { return GetGroup(GameMatcher.CurrentLevel).GetSingleEntity(); } }
    /// <summary>
    /// Dereferences the entity directly, so reading it with no CurrentLevel entity throws
    /// NullReferenceException; check hasCurrentLevel first.
    /// </summary>
    public CurrentLevelComponent currentLevel { get { return currentLevelEntity.currentLevel; } }
    public bool hasCurrentLevel { get { return currentLevelEntity != null; } }

    public GameEntity SetCurrentLevel(int newValue) {
        // Turns a second CurrentLevel into an EntitasException up front instead of a duplicate
        // that would make GetSingleEntity throw later.
        if (hasCurrentLevel) {
            throw new Entitas.EntitasException("Could not set CurrentLevel!\n" + this + " already has an entity with CurrentLevelComponent!",
                "You should check if the context already has a currentLevelEntity before setting it or use context.ReplaceCurrentLevel().");
        }
        var entity = CreateEntity();
        entity.AddCurrentLevel(newValue);
        return entity;
    }

    /// <summary>
    /// Falls back to SetCurrentLevel when absent, so a missing entity is not an error; e.g.
    /// ReplaceCurrentLevel(3) with none creates an entity holding 3, and a later call with 4
    /// updates that same entity.
    /// </summary>
    public void ReplaceCurrentLevel(int newValue) {
        var entity = currentLevelEntity;
        if (entity == null) {
            entity = SetCurrentLevel(newValue);
        } else {
            entity.ReplaceCurrentLevel(newValue);
        }
    }

    public void RemoveCurrentLevel() {
        // Destroys the whole entity, not just the component; with no CurrentLevel entity this
        // dereferences null and throws.
        currentLevelEntity.Destroy();
    }

    public GameEntity gameCanvasEntity { get { return GetGroup(GameMatcher.GameCanvas).GetSingleEntity(); } }
    public bool isGameCanvas {
        get { return gameCanvasEntity != null; }
        set {
            var entity = gameCanvasEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isGameCanvas = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity gameMenuEntity { get { return GetGroup(GameMatcher.GameMenu).GetSingleEntity(); } }
    public bool isGameMenu {
        get { return gameMenuEntity != null; }
        set {
            var entity = gameMenuEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isGameMenu = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity levelCompleteEntity { get { return GetGroup(GameMatcher.LevelComplete).GetSingleEntity(); } }
    public bool isLevelComplete {
        get { return levelCompleteEntity != null; }
        set {
            var entity = levelCompleteEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isLevelComplete = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity levelShapeEntity { get { return GetGroup(GameMatcher.LevelShape).GetSingleEntity(); } }
    public LevelShapeComponent levelShape { get { return levelShapeEntity.levelShape; } }
    /// <summary>
    /// Like the other has-properties, this throws rather than returning true if two entities carry
    /// the component, because GetSingleEntity rejects duplicates.
    /// </summary>
    public bool hasLevelShape { get { return levelShapeEntity != null; } }

    /// <summary>
    /// Same Set/Replace/Remove pattern as CurrentLevel, carrying a set of tile coordinates.
    /// </summary>
    public GameEntity SetLevelShape(System.Collections.Generic.HashSet<UnityEngine.Vector2Int> newTiles) {
        if (hasLevelShape) {
            throw new Entitas.EntitasException("Could not set LevelShape!\n" + this + " already has an entity with LevelShapeComponent!",
                "You should check if the context already has a levelShapeEntity before setting it or use context.ReplaceLevelShape().");
        }
        var entity = CreateEntity();
        entity.AddLevelShape(newTiles);
        return entity;
    }

    public void ReplaceLevelShape(System.Collections.Generic.HashSet<UnityEngine.Vector2Int> newTiles) {
        var entity = levelShapeEntity;
        if (entity == null) {
            entity = SetLevelShape(newTiles);
        } else {
            entity.ReplaceLevelShape(newTiles);
        }
    }

    public void RemoveLevelShape() {
        levelShapeEntity.Destroy();
    }

    public GameEntity mainMenuEntity { get { return GetGroup(GameMatcher.MainMenu).GetSingleEntity(); } }
    public bool isMainMenu {
        get { return mainMenuEntity != null; }
        set {
            var entity = mainMenuEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isMainMenu = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity pauseEntity { get { return GetGroup(GameMatcher.Pause).GetSingleEntity(); } }
    public bool isPause {
        get { return pauseEntity != null; }
        set {
            var entity = pauseEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPause = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity selectedShapeEntity { get { return GetGroup(GameMatcher.SelectedShape).GetSingleEntity(); } }
    public bool isSelectedShape {
        get { return selectedShapeEntity != null; }
        set {
            var entity = selectedShapeEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSelectedShape = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity topModalEntity { get { return GetGroup(GameMatcher.TopModal).GetSingleEntity(); } }
    public bool isTopModal {
        get { return topModalEntity != null; }
        set {
            var entity = topModalEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isTopModal = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity tutorialEntity { get { return GetGroup(GameMatcher.Tutorial).GetSingleEntity(); } }
    public bool isTutorial {
        get { return tutorialEntity != null; }
        set {
            var entity = tutorialEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isTutorial = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity tutorialStepEntity { get { return GetGroup(GameMatcher.TutorialStep).GetSingleEntity(); } }
    /// <summary>
    /// Valid only while hasTutorialStep is true; otherwise the member access on a null entity
    /// throws.
    /// </summary>
    public TutorialStepComponent tutorialStep { get { return tutorialStepEntity.tutorialStep; } }
    public bool hasTutorialStep { get { return tutorialStepEntity != null; } }

    public GameEntity SetTutorialStep(int newValue) {
        // Throws EntitasException if a TutorialStep entity already exists; use ReplaceTutorialStep
        // to change the step.
        if (hasTutorialStep) {
            throw new Entitas.EntitasException("Could not set TutorialStep!\n" + this + " already has an entity with TutorialStepComponent!",
                "You should check if the context already has a tutorialStepEntity before setting it or use context.ReplaceTutorialStep().");
        }
        var entity = CreateEntity();
        entity.AddTutorialStep(newValue);
        return entity;
    }

    public void ReplaceTutorialStep(int newValue) {
        var entity = tutorialStepEntity;
        if (entity == null) {
            entity = SetTutorialStep(newValue);
        } else {
            entity.ReplaceTutorialStep(newValue);
        }
    }

    public void RemoveTutorialStep() {
        // Throws on a null dereference when no TutorialStep entity exists.
        tutorialStepEntity.Destroy();
    }
}
