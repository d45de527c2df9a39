using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tints the badge that LevelItemView uses as its star.
/// </summary>
public class BadgeView : MonoBehaviour
{
    [SerializeField] private Image _badgeImage;

    public void SetColor(Color color)
    {
        _badgeImage.color = color;
    }
}
