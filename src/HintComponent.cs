/*
 * Maps each shape color index to its tile positions. StartLevelSystem fills it with the solved
 * shapes on the level entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using UnityEngine;

[Game]
public sealed class HintComponent : IComponent
{
    public Dictionary<int, HashSet<Vector2Int>> Value;
}
