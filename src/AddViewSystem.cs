using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// Gives each entity that gets an Asset its view: the prefab at that Resources path, instantiated
/// under the Parent's view (or at the root), linked to the entity and kept in View.
/// </summary>
public sealed class AddViewSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;

    public AddViewSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Asset);
    }

    protected override bool Filter(GameEntity entity)
    {
        // An entity flagged Destroyed before its view was made gets none.
        return entity.hasAsset && !entity.hasView && !entity.isDestroyed;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var entity in entities)
        {
            var prefab = Resources.Load<GameObject>(entity.asset.Value);
            if (prefab == null)
            {
                Debug.LogError("AddViewSystem: no prefab at Resources path " + entity.asset.Value);
                continue;
            }

            var gameObject = entity.hasParent
                ? Object.Instantiate(prefab, entity.parent.Value.transform)
                : Object.Instantiate(prefab);
            var view = gameObject.GetComponent<IView>();
            view.Link(_contexts, entity);
            entity.AddView(view);
        }
    }
}
