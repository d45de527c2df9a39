/*
 * Unique config-context component carrying the AudioConfig asset with the game's clips.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Config, Unique]
public sealed class AudioConfigComponent : IComponent
{
    public AudioConfig value;
}
