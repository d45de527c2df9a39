using System.Collections.Generic;
using Entitas;

/// <summary>
/// On every level start, runs the tutorial on the first level (index 0) until it has been completed
/// once: Tutorial is set and TutorialStep starts at 0. Any other start clears both.
/// </summary>
public sealed class SetTutorialOnStartLevelSystem : ReactiveSystem<InputEntity>
{
    private readonly Contexts _contexts;

    public SetTutorialOnStartLevelSystem(Contexts contexts) : base(contexts.input)
    {
        _contexts = contexts;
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
        // StartLevelSystem runs first and has already set the level it chose from the requests.
        var isTutorial = _contexts.game.hasCurrentLevel && _contexts.game.currentLevel.Value == 0 &&
                         !SavegameService.Instance.TutorialComplete;

        _contexts.game.isTutorial = isTutorial;
        if (isTutorial)
        {
            // A restart of the tutorial level starts the steps again, as its shapes start again.
            _contexts.game.ReplaceTutorialStep(0);
        }
        else if (_contexts.game.hasTutorialStep)
        {
            _contexts.game.RemoveTutorialStep();
        }
    }
}
