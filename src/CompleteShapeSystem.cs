using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;

/// <summary>
/// Marks each live shape complete when no fold direction fits. This is recomputed for every shape on
/// every shape change, since a shape that grows can block a neighbour's last fold.
/// </summary>
public sealed class CompleteShapeSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    private readonly IGroup<GameEntity> _shapeEntities;
    private readonly FoldDirection[] _directions;
    private readonly List<GameEntity> _shapeEntityBuffer = new List<GameEntity>();

    public CompleteShapeSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
        // Destroyed shapes do not block folds.
        _shapeEntities = _contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Shape).NoneOf(GameMatcher.Destroyed));
        _directions = System.Enum.GetValues(typeof(FoldDirection)).Cast<FoldDirection>().ToArray();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Shape);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasShape;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // Snapshot of all live shapes, taken once per run. It includes the shape under test, but
        // mirrored tiles always land strictly beyond its edge, so its own tiles never count as a
        // hit.
        _shapeEntities.GetEntities(_shapeEntityBuffer);
        
        foreach (var entity in _shapeEntityBuffer)
        {
            bool isComplete = true;
            
            foreach (var direction in _directions)
            {
                if (CheckIfMovePossible(entity.shape.Tiles, direction))
                {
                    isComplete = false;
                    break;
                }
            }

            entity.isShapeComplete = isComplete;
        }
    }

    private bool CheckIfMovePossible(HashSet<Vector2Int> tiles, FoldDirection direction)
    {
        // ±1 maps to axis 0 (x) and ±2 to axis 1 (y).
        int mirrorAxis = Math.Abs((int) direction) - 1;
        int mirrorSign = Math.Sign((int) direction);
        // The edge is the farthest tile in the fold direction. First() throws on an empty shape.
        Vector2Int mirrorReference = tiles
            .OrderByDescending(t => t[mirrorAxis] * mirrorSign)
            .First();
        int mirrorEdge = mirrorReference[mirrorAxis];

        foreach (var sourceTile in tiles.ToArray())
        {
            var tile = sourceTile;
            // Mirrors across the line half a cell past the edge. With edge 3 and sign +1, x=1
            // becomes 6 and x=3 becomes 4.
            tile[mirrorAxis] = 2 * mirrorEdge - tile[mirrorAxis] + mirrorSign;

            // The fold is blocked if any mirrored tile falls outside the level or onto any shape.
            bool isOutsideLevel = !_contexts.game.levelShape.Tiles.Contains(tile);
            bool isOnShape = _shapeEntityBuffer.Any(e => e.shape.Tiles.Contains(tile));
            if (isOutsideLevel || isOnShape)
            {
                return false;
            }
        }

        return true;
    }
}
