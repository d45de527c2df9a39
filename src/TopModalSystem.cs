using System.Collections.Generic;
using Entitas;

/// <summary>
/// Keeps TopModal on the newest live modal: the one created last among the modals not flagged
/// Destroyed. With no live modal, no entity has it.
/// </summary>
public sealed class TopModalSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    private readonly IGroup<GameEntity> _modals;

    public TopModalSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
        _modals = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Modal).NoneOf(GameMatcher.Destroyed));
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(
            GameMatcher.Modal.AddedOrRemoved(),
            GameMatcher.AllOf(GameMatcher.Modal, GameMatcher.Destroyed).Added());
    }

    protected override bool Filter(GameEntity entity)
    {
        return true;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        GameEntity newest = null;
        foreach (var modal in _modals)
        {
            if (newest == null || modal.creationIndex > newest.creationIndex)
            {
                newest = modal;
            }
        }

        var current = _contexts.game.topModalEntity;
        if (current == newest)
        {
            return;
        }

        // TopModal is unique, so the old holder loses it before the new one gets it.
        if (current != null)
        {
            current.isTopModal = false;
        }

        if (newest != null)
        {
            newest.isTopModal = true;
        }
    }
}
