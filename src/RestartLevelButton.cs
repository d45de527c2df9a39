/*
 * Restarts the current level. It fades in an overlay, shows an interstitial ad, then requests the
 * same level as a restart and fades the overlay out.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class RestartLevelButton : MonoBehaviour
{
    [SerializeField]
    private UiImageButton _button;
    [SerializeField]
    private Image _overlaImage;
    private Contexts _contexts;

    private void Awake()
    {
        _contexts = Contexts.sharedInstance;
        _button.AddClickListener(_ => RestartLevel());
    }

    private void RestartLevel()
    {
        _overlaImage.transform.SetAsLastSibling();
        // On this non-looping tween OnStepComplete fires once, at the end, so the ad starts only
        // after the overlay is fully opaque.
        _overlaImage.DOFade(1, 0.4f).OnStepComplete(() =>
        {
            AdService.Instance.ShowInterstitial(nameof(RestartLevel), () =>
            {
                // The restart flag keeps the current color order and any unlocked hint.
                _contexts.input.CreateEntity().AddStartLevel(_contexts.game.currentLevel.Value, true);
                _overlaImage.DOFade(0, 0.4f);
            });
        });
    }
}
