/*
 * Popup shown after any level but the last is solved. It opens with a fade and a scale bounce,
 * then punches the heading text. Continue shows an interstitial ad; when the ad finishes, it
 * requests the next level as a fresh start and closes the popup.
 */
using DG.Tweening;
using UnityEngine;

public class LevelCompletePopupView : PopupView
{
    [SerializeField]
    private UiButton _continueButton;
    [SerializeField]
    private Transform _awesomeTextTransform;

    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);
        Open();
        // The 0.6 s wait equals the Open fade duration, so the punch starts once the popup is
        // fully visible.
        DOTween.Sequence().AppendInterval(0.6f).Append(_awesomeTextTransform.DOPunchScale(Vector3.one * 0.2f, 0.5f));
    }

    private void Awake()
    {
        _continueButton.AddClickListener(_ => Continue());
    }

    private void Continue()
    {
        AdService.Instance.ShowInterstitial("Continue", () =>
        {
            // The next index is read when the ad completes, taking whatever current level is
            // stored at that moment.
            _contexts.input.CreateEntity().AddStartLevel(_contexts.game.currentLevel.Value + 1, false);
            Close();
        });       
    }
}
