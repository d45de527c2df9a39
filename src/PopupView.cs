/*
 * Base for popups. Open fades the canvas group in over 0.6 s while the panel grows to 1.1 scale in
 * 0.1 s and settles back in 0.2 s. Close fades and shrinks to 0.8 in 0.2 s, then resets the scale
 * and flags the linked entity destroyed.
 */
using DG.Tweening;
using UnityEngine;

public abstract class PopupView : UnityView
{
    [SerializeField]
    private CanvasGroup _canvasGroup;
    [SerializeField]
    private Transform _popUpTransform;

    protected void Open()
    {
        _canvasGroup.alpha = 0;
        _canvasGroup.DOFade(1, 0.6f);
        // Scale is reset first so the bounce always starts from normal size.
        _popUpTransform.localScale = Vector3.one;
        _popUpTransform.DOScale(Vector2.one * 1.1f, 0.1f).OnStepComplete(() => _popUpTransform.DOScale(Vector2.one, 0.2f));
    }

    protected void Close()
    {
        _canvasGroup.DOFade(0, 0.2f);
        _popUpTransform.DOScale(Vector2.one * 0.8f, 0.2f).OnComplete(() =>
        {
            _popUpTransform.localScale = Vector3.one;
            _linkedEntity.isDestroyed = true;
        });
    }
}
