using System.Collections.Generic;
using Entitas;
using UnityEngine;

public partial class ToggleMainMenuSystem : ReactiveSystem<GameEntity>, IInitializeSystem
{
    private readonly Contexts _contexts;

    public ToggleMainMenuSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    /// <summary>Called when the system is initialized.</summary>
    public void Initialize()
    {
        UpdateMainMenuVisible();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) => context.CreateCollector(GameMatcher.CurrentLevel.AddedOrRemoved(), GameMatcher.Pause.AddedOrRemoved());

    protected override bool Filter(GameEntity entity) => true;

    protected override void Execute(List<GameEntity> entities)
    {
        UpdateMainMenuVisible();
    }

    private void UpdateMainMenuVisible()
    {
        // The menu should be shown when no level is current or the game is paused. The code acts
        // only when that differs from isMainMenu, so repeated runs never create a second menu.
        if ((!_contexts.game.hasCurrentLevel || _contexts.game.isPause) != _contexts.game.isMainMenu)
        {
            if (_contexts.game.isMainMenu)
            {
                _contexts.game.mainMenuEntity.isDestroyed = true;
            }
            else
            {
                _contexts.CreateGameCanvasView("MainMenu", true).isMainMenu = true;
            }
        }
    }
}
