using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;

/// <summary>
/// Applies fold requests, records each outcome in Folded, then removes the request.
/// </summary>
public class FoldShapeSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    private readonly IGroup<GameEntity> _shapeEntities;
    private readonly List<GameEntity> _shapeEntityBuffer = new List<GameEntity>();

    public FoldShapeSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
        _shapeEntities = _contexts.game.GetGroup(GameMatcher.Shape);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Shape, GameMatcher.Fold));
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasShape && entity.hasFold;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        _shapeEntities.GetEntities(_shapeEntityBuffer);
        
        foreach (var entity in entities)
        {
            // Requests are ignored once the level or shape is complete, but they are still removed
            // below.
            if (!_contexts.game.isLevelComplete && !entity.isShapeComplete)
            {
                int mirrorAxis = Math.Abs((int) entity.fold.Direction) - 1;
                int mirrorSign = Math.Sign((int) entity.fold.Direction);
                // Works on a copy, so the shape is unchanged when the fold fails.
                HashSet<Vector2Int> mirrorTiles = new HashSet<Vector2Int>(entity.shape.Tiles);
                Vector2Int mirrorReference = mirrorTiles
                    .OrderByDescending(t => t[mirrorAxis] * mirrorSign)
                    .First();
                int mirrorEdge = mirrorReference[mirrorAxis];

                bool success = true;
                // Iterates a snapshot because mirrorTiles grows inside the loop.
                foreach (var sourceTile in mirrorTiles.ToArray())
                {
                    var tile = sourceTile;
                    // Must match CompleteShapeSystem's formula, or shapes marked complete could
                    // still fold.
                    tile[mirrorAxis] = 2 * mirrorEdge - tile[mirrorAxis] + mirrorSign;
                    mirrorTiles.Add(tile);
                    bool isOutsideLevel = !_contexts.game.levelShape.Tiles.Contains(tile);
                    bool isOnShape = _shapeEntityBuffer.Any(e => e.shape.Tiles.Contains(tile));
                    if (isOutsideLevel || isOnShape)
                    {
                        success = false;
                        break;
                    }
                }

                // Every attempt is recorded, failed ones included.
                entity.ReplaceFolded(success, mirrorAxis, mirrorSign, mirrorEdge);
                if (success)
                {
                    // Replacing Shape retriggers CompleteShapeSystem.
                    entity.ReplaceShape(mirrorTiles);
                }
            }

            entity.RemoveFold();
        }
    }
}
