/*
 * Data-free flag component; Unique allows only one Game entity to carry it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Unique]
public sealed class AppCanvasComponent : IComponent { }
