/*
 * Attribute that assigns components to the context named Game.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class GameAttribute : ContextAttribute {

    public GameAttribute() : base("Game") {
    }
}
