using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Level asset: one picture per level, the shape colours a picture may use, and the colour of its
/// empty cells.
/// </summary>
public class LevelConfig : ScriptableObject
{
    public Sprite[] LevelTextures;
    /// <summary>
    /// Shuffled in place by StartLevelSystem on every fresh level start.
    /// </summary>
    public List<LevelColors> ShapeColors;
    public Color EmptyColor;
}
