using Entitas;
using UnityEngine;

/// <summary>
/// Fold request. FoldShapeSystem always removes it after handling.
/// </summary>
public sealed class FoldComponent : IComponent
{
    public FoldDirection Direction;
}
