/*
 * Attribute that assigns components to the context named Input.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class InputAttribute : ContextAttribute {

    public InputAttribute() : base("Input") {
    }
}
