/*
 * Unique game-context flag for the game menu; ToggleGameMenuSystem collects entities that gain it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Unique]
public sealed class GameMenuComponent : IComponent { }
