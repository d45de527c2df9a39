/*
 * Color pair for a shape. Start is authored, and Solve is Start halfway toward black, so RGB (1,
 * 0.6, 0.2) gives (0.5, 0.3, 0.1).
 */
using System;
using UnityEngine;

[Serializable]
public class LevelColors
{
    public Color Start;
    public Color Solve => Color.Lerp(Start, Color.black, 0.5f);
}
