using UnityEngine;

/// <summary>
/// Feature with no systems added.
/// </summary>
public sealed class LevelSelector : Feature
{
    public LevelSelector(Contexts contexts)
    {
    }
}
