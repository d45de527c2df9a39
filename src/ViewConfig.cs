using UnityEngine;

/// <summary>
/// View asset: the palette shapes, hints and level items are drawn with, indexed by colour index.
/// </summary>
public class ViewConfig : ScriptableObject
{
    public Color[] ShapeColors;
}
