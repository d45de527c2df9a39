using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LevelItemView : MonoBehaviour, IPointerClickHandler
{
    [SerializeField] private TextMeshProUGUI _levelText;
    [SerializeField] private Image _backgroundImage;
    [SerializeField] private BadgeView _badge;

    private int _level;
    private bool _isActive;
    private Color _color;

    public void Setup(int level)
    {
        _level = level;
        // Levels are 0-based internally and shown 1-based.
        _levelText.text = (level + 1).ToString();
        var contexts = Contexts.sharedInstance;
        _color = contexts.config.view.ShapeColors[level % contexts.config.view.ShapeColors.Length];
        
        // The badge colour is two steps past the background colour, so the two differ only when
        // there are more than two colours.
        _badge.SetColor(contexts.config.view.ShapeColors[(level + 2) % contexts.config.view.ShapeColors.Length]);

        _backgroundImage.color = _color;
    }

    public void SetActive(bool isActive)
    {
        _isActive = isActive;
        if (isActive)
        {
            _backgroundImage.color = _color;
            _levelText.color = Color.white.SetA(0.8f);
        }
        else
        {
            // Locked items are darkened 30% toward black and half transparent.
            _backgroundImage.color = Color.Lerp(_color, Color.black, 0.3f).SetA(0.5f);
            _levelText.color = Color.Lerp(_color, Color.white, 0.5f).SetA(0.5f);
        }
    }

    public void SetStar(bool isActive)
    {
        _badge.gameObject.SetActive(isActive);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Only unlocked items start a level; the close flag also dismisses the selector.
        if (_isActive)
        {
            Contexts.sharedInstance.input.CreateEntity().AddStartLevel(_level, false);
            Contexts.sharedInstance.game.isCloseAllPopups = true;
        }
    }
}
