/*
 * Unique config component holding the LevelConfig asset the game reads.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Config, Unique]
public sealed class LevelConfigComponent : IComponent
{
    public LevelConfig value;
}
