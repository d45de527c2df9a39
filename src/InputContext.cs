/*
 * Creates the Input entity store with four component slots, creation indices from 0, SafeAERC
 * reference counting, and InputEntity instances.
 */
using Entitas;

public sealed class InputContext : Context<InputEntity> {

    public InputContext()
        : base(InputComponentsLookup.TotalComponents,
            0,
            new ContextInfo("Input",
                InputComponentsLookup.componentNames,
                InputComponentsLookup.componentTypes),
            (entity) => new SafeAERC(entity),
            () => new InputEntity()
        ) {
    }
}
