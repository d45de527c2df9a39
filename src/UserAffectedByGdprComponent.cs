using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique flag in the app context, marked only by being present.
/// </summary>
[App, Unique]
public sealed class UserAffectedByGdprComponent : IComponent { }
