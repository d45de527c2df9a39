/*
 * Calls each DestroyedInput listener of an input entity once that entity's DestroyedInput flag has
 * been added.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyedInputEventSystem : ReactiveSystem<InputEntity> {

    readonly List<IDestroyedInputListener> _listenerBuffer = new List<IDestroyedInputListener>();

    public DestroyedInputEventSystem(Contexts contexts) : base(contexts.input) {
    }

    protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context) {
        return context.CreateCollector(InputMatcher.DestroyedInput.Added());
    }

    /// <summary>
    /// Rechecks the entity, because the flag or the listeners may be gone by the time collected
    /// entities are run.
    /// </summary>
    protected override bool Filter(InputEntity entity) {
        return entity.isDestroyedInput && entity.hasDestroyedInputListener;
    }

    protected override void Execute(List<InputEntity> entities) {
        foreach (var e in entities) {
            // Copies the listeners first, so a listener that adds or removes listeners during its
            // callback doesn't change the list being walked.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.destroyedInputListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDestroyedInput(e);
            }
        }
    }
}
