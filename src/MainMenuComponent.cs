using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Unique flag marking the main menu view entity.
/// </summary>
[Unique]
public sealed class MainMenuComponent : IComponent { }
