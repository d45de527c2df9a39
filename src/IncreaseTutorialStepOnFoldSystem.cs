using System.Collections.Generic;
using Entitas;

/// <summary>
/// Advances the tutorial one step per successful fold. After the last step (ShapeView knows steps 0
/// to 3) the tutorial ends and is saved as complete, so it never runs again.
/// </summary>
public sealed class IncreaseTutorialStepOnFoldSystem : ReactiveSystem<GameEntity>
{
    private const int StepCount = 4;

    private readonly Contexts _contexts;

    public IncreaseTutorialStepOnFoldSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        // FoldShapeSystem replaces Folded on every attempt, so each attempt is collected.
        return context.CreateCollector(GameMatcher.Folded);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasFolded && entity.folded.Success;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var entity in entities)
        {
            if (!_contexts.game.isTutorial || !_contexts.game.hasTutorialStep)
            {
                return;
            }

            var step = _contexts.game.tutorialStep.Value + 1;
            if (step < StepCount)
            {
                _contexts.game.ReplaceTutorialStep(step);
            }
            else
            {
                _contexts.game.RemoveTutorialStep();
                _contexts.game.isTutorial = false;
                SavegameService.Instance.TutorialComplete = true;
            }
        }
    }
}
