/*
 * Loads a level on request. When StartLevel input entities arrive, it takes the first one, sets
 * the current level, clears the complete flag, and flags the previous outline and shapes
 * destroyed. It then reads the level sprite: non-empty pixels form the outline, and pixels
 * matching each shape color form that shape. The sprite is read twice, once with the start colors
 * to build the playable shapes and once with the darker solve colors to build the hint stored on
 * the level entity. Fresh starts reshuffle the colors and reset the saved hint; restarts keep
 * both.
 */
using Entitas;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Random = System.Random;

public class StartLevelSystem : ReactiveSystem<InputEntity>
{
    private readonly Contexts _contexts;
    private readonly IGroup<GameEntity> _shapeEntities;
    private Color[] _shapeColors;

    private static SavegameService _savegameService => SavegameService.Instance;

    public StartLevelSystem(Contexts contexts) : base(contexts.input)
    {
        _contexts = contexts;
        _shapeEntities = _contexts.game.GetGroup(GameMatcher.Shape);
    }

    protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context)
    {
        return context.CreateCollector(InputMatcher.StartLevel);
    }

    protected override bool Filter(InputEntity entity)
    {
        return entity.hasStartLevel;
    }

    protected override void Execute(List<InputEntity> entities)
    {
        // If several requests arrive in one batch, only the first is honored.
        var data = entities.First();
        var level = data.startLevel.Value;
        var isRestart = data.startLevel.IsRestart;
        // Set before cleanup and loading, so listeners and the hint lookups below refer to the new
        // index.
        _contexts.game.ReplaceCurrentLevel(level);
        _contexts.game.isLevelComplete = false;
        CleanUpPreviousLevel();
        LoadLevel(level, isRestart);
    }

    private void LoadLevel(int level, bool isRestart)
    {
        // HighestLevel only ever increases.
        if (SavegameService.Instance.HighestLevel < level)
        {
            SavegameService.Instance.HighestLevel = level;
        }
        var colors = _contexts.config.levelConfig.value.ShapeColors;

        if (!isRestart)
        {
            // Shuffling changes which sprite color maps to which shape index, so shapes get
            // different colors on each fresh start.
            colors.Shuffle();
            // A fresh start removes any hint unlocked earlier for this level.
            SavegameService.Instance.SetHintEnable(level, false);
        }
        else
        {
            TrackingService.Instance.TrackRetryLevel(level);
        }

        var shapesColors = colors.Select(x => x.Start).ToArray();
        var solveColors = colors.Select(x => x.Solve).ToArray();
        // The modulo wraps indices past the texture count: with 10 textures, level 12 uses texture
        // 2.
        var texture = _contexts.config.level.LevelTextures[level % _contexts.config.level.LevelTextures.Length];
        var levelShape = GetLevelTiles(level, out var shapes, texture, shapesColors);
        // The second pass uses the solve colors. Its outline is discarded, and its shapes become
        // the hint.
        GetLevelTiles(level, out var solvedShapes, texture, solveColors);
        var levelEntity = CreateLevel(levelShape, solvedShapes);
        // Shows the hint at once if it was unlocked, for example by the rewarded-video restart.
        levelEntity.isShowHint = _savegameService.IsHintEnable(level);
        foreach (var shape in shapes)
        {
            CreateShape(shape.Key, shape.Value);
        }
    }

    private HashSet<Vector2Int> GetLevelTiles(int level, out Dictionary<int, HashSet<Vector2Int>> shapes, Sprite levelSprite, Color[] shapeColors)
    {
        var levelShape = new HashSet<Vector2Int>();
        shapes = new Dictionary<int, HashSet<Vector2Int>>();
        var emptyColor = _contexts.config.levelConfig.value.EmptyColor;
        var rect = levelSprite.textureRect;
        // Coordinates are relative to the sprite rect, so a sprite cut from an atlas still yields
        // tiles starting at (0, 0).
        for (var x = 0; x < (int)rect.width; x++)
        {
            for (var y = 0; y < (int)rect.height; y++)
            {
                var pixelColor = levelSprite.texture.GetPixel(x + (int)rect.xMin, y + (int)rect.yMin);
                // A pixel close to the empty color is not part of the outline. Every other pixel
                // is, even one matching no shape color.
                if (!AreEqual(pixelColor, emptyColor))
                {
                    levelShape.Add(new Vector2Int(x, y));
                }

                // The first shape color within tolerance wins. An outline pixel may match no shape
                // color and then belongs to no shape.
                var shapeIndex = Array.FindIndex(shapeColors, c => AreEqual(c, pixelColor));
                if (shapeIndex >= 0)
                {
                    if (shapes.ContainsKey(shapeIndex))
                    {
                        shapes[shapeIndex].Add(new Vector2Int(x, y));
                    }
                    else
                    {
                        shapes.Add(shapeIndex, new HashSet<Vector2Int>() {new Vector2Int(x, y)});
                    }
                }
            }
        }

        return levelShape;
    }

    private bool AreEqual(Color colorA, Color colorB)
    {
        // Uses a tolerance of 0.1 per RGB channel and ignores alpha, so (0.5, 0.5, 0.5) and (0.58,
        // 0.5, 0.45) count as equal.
        return Math.Abs(colorA.r - colorB.r) < 0.1f && Math.Abs(colorA.g - colorB.g) < 0.1f && Math.Abs(colorA.b - colorB.b) < 0.1f;
    }

    private void CleanUpPreviousLevel()
    {
        if (_contexts.game.hasLevelShape)
        {
            // The entity is flagged destroyed and also loses LevelShape at once, so hasLevelShape
            // is false before the new level entity adds this unique component.
            _contexts.game.levelShapeEntity.isDestroyed = true;
            _contexts.game.levelShapeEntity.RemoveLevelShape();
        }

        // The group holds every entity with Shape, including any already flagged destroyed.
        foreach (var entity in _shapeEntities)
        {
            entity.isDestroyed = true;
        }
    }

    private GameEntity CreateLevel(HashSet<Vector2Int> positions, Dictionary<int, HashSet<Vector2Int>> solvedShapes)
    {
        var entity = _contexts.game.CreateEntity();
        // One entity carries the outline, its view asset and the hint.
        entity.AddLevelShape(positions);
        entity.AddAsset("LevelView");
        entity.AddHint(solvedShapes);
        return entity;
    }

    private void CreateShape(int colorIndex, HashSet<Vector2Int> positions)
    {
        var entity = _contexts.game.CreateEntity();
        entity.AddShape(positions);
        // The color index is a position in the shuffled color list.
        entity.AddShapeColor(colorIndex);
        entity.AddAsset("ShapeView");
    }
}
