/*
 * Tints a single hint tile by assigning the given color to its sprite renderer.
 */
using UnityEngine;

public class HintTileView : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer _spriteRenderer;

    public void SetColor(Color color)
    {
        _spriteRenderer.color = color;
    }
}
