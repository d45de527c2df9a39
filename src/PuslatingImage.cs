using UnityEngine;
using UnityEngine.UI;

public class PuslatingImage : MonoBehaviour
{
    [SerializeField] private Image _image;
    [SerializeField] private float _frequency;
    
    private Color _color;
    private Color _toFadeColor;

    private void Awake()
    {
        _color = _image.color;

        _toFadeColor = Color.black.SetA(0);
    }

    private void Update()
    {
        // The factor stays between 0.5 and 1, so the image never fades more than halfway toward
        // transparent black. _frequency is in radians per second.
        _image.color = Color.Lerp(_toFadeColor, _color, 0.75f + 0.25f * Mathf.Sin(_frequency * Time.time));
    }
}
