/*
 * Detects when the placed pieces cover the whole level outline. Whenever a Shape component is
 * added while a level is loaded, every non-destroyed shape is checked against the level tiles. On
 * success the system flags the level complete, tracks it, and clears the level's saved hint. It
 * plays an initial sound after 0.6 s, and after 1.5 s the completion sound plus either the
 * all-levels popup or the next-level popup.
 */
using DG.Tweening;
using Entitas;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LevelCompleteSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    /// <summary>
    /// Excludes shapes flagged destroyed, so pieces from a level being cleaned up do not count
    /// toward coverage.
    /// </summary>
    private readonly IGroup<GameEntity> _shapeEntities;
    /// <summary>
    /// Reused across checks to avoid allocating a new array each time.
    /// </summary>
    private readonly List<GameEntity> _shapeEntityBuffer = new List<GameEntity>();

    public LevelCompleteSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
        _shapeEntities = _contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Shape).NoneOf(GameMatcher.Destroyed));
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) => context.CreateCollector(GameMatcher.Shape);

    protected override bool Filter(GameEntity entity)
    {
        // Runs only while a level is loaded; any shape change triggers a fresh check.
        return _contexts.game.hasLevelShape;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // The triggering entities are ignored. Every check looks at all current shapes, because
        // any change can affect coverage.
        _shapeEntities.GetEntities(_shapeEntityBuffer);
        foreach (var levelShapeTile in _contexts.game.levelShape.Tiles)
        {
            // The first uncovered tile ends the check. Shape tiles outside the outline do not
            // prevent completion.
            if (!_shapeEntityBuffer.Any(entity => entity.shape.Tiles.Contains(levelShapeTile)))
            {
                return;
            }
        }

        _contexts.game.isLevelComplete = true;

        TrackingService.Instance.TrackLevelComplete(_contexts.game.currentLevel.Value);

        // Clears the unlocked hint so a later replay of this level starts without it.
        SavegameService.Instance.SetHintEnable(_contexts.game.currentLevel.Value, false);

        DOVirtual.DelayedCall(0.6f, () =>
        {
            var soundPassEntity = _contexts.audio.CreateEntity();
            soundPassEntity.AddAudio(_contexts.config.audio.LevelCompleteInitial);
            soundPassEntity.AddVolume(0.7f);
        });

        // The last valid index is length - 1. With 20 textures, level 19 or higher opens the
        // all-levels popup.
        if (_contexts.game.currentLevel.Value >= _contexts.config.level.LevelTextures.Length - 1)
        {
            TrackingService.Instance.TrackAllLevelsCompleted();
            DOVirtual.DelayedCall(1.5f, () =>
            {
                _contexts.audio.CreateEntity().AddAudio(_contexts.config.audio.LevelComplete);
                _contexts.CreateGameCanvasView("AllLevelsCompletePopup");
            }).Play();
        }
        else
        {
            DOVirtual.DelayedCall(1.5f, () =>
            {
                _contexts.audio.CreateEntity().AddAudio(_contexts.config.audio.LevelComplete);
                _contexts.CreateGameCanvasView("LevelCompletePopup");
            }).Play();
        }        
    }
}
