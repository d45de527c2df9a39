/*
 * Reactive system triggered when the GameMenu flag is added to a game entity. Filter passes every
 * collected entity on to Execute.
 */
using Entitas;
using System.Collections.Generic;

public class ToggleGameMenuSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;

    public ToggleGameMenuSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) => context.CreateCollector(GameMatcher.GameMenu);

    protected override bool Filter(GameEntity entity)
    {
        return true;
    }

    protected override void Execute(List<GameEntity> entities)
    {

    }
}
