/*
 * Unique flag marking the game entity whose view is the game canvas.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Unique]
public sealed class GameCanvasComponent : IComponent { }
