/*
 * Drives the hint button, hiding it while a hint is shown, after a level completes, or when the
 * current level's hint is already unlocked, and restoring it when the tracked hint is removed.
 * Clicking fades in an overlay and plays a rewarded video. On success it saves the hint as
 * unlocked for the level, flags every hint entity to show, and restarts the level. One listener
 * entity carries all four event registrations and is destroyed with the view.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class HintUIView : MonoBehaviour, IAnyShowHintListener, IAnyShowHintRemovedListener, IAnyLevelCompleteListener, IAnyCurrentLevelListener
{
    public UiImageButton HintButton;
    [SerializeField]
    private Image _overlayImage;
    /// <summary>
    /// Creation index of the entity whose ShowHint was last added. -1 means none, so removal events
    /// from other entities are ignored.
    /// </summary>
    private int _currentIndex = -1;
    private GameEntity _gameListener;

    private static SavegameService _savegameService => SavegameService.Instance;

    private void Awake()
    {
        HintButton.AddClickListener(_ => Click());
        var gameContext = Contexts.sharedInstance.game;
        var listenerEntity = gameContext.CreateEntity();
        _gameListener = listenerEntity;
        listenerEntity.AddAnyShowHintRemovedListener(this);
        listenerEntity.AddAnyShowHintListener(this);
        listenerEntity.AddAnyLevelCompleteListener(this);
        listenerEntity.AddAnyCurrentLevelListener(this);
        // At creation the button is visible and clickable only if no game entity currently has
        // ShowHint.
        var shouldActivate = gameContext.GetEntities(GameMatcher.ShowHint).Length == 0;
        HintButton.gameObject.SetActive(shouldActivate);
        HintButton.IsEnabled = shouldActivate;
    }

    private void OnDestroy()
    {
        _gameListener?.Destroy();
    }

    public void OnAnyShowHint(GameEntity entity)
    {
        _currentIndex = entity.creationIndex;
        HintButton.gameObject.SetActive(false);
        HintButton.IsEnabled = false;
    }

    public void OnAnyShowHintRemoved(GameEntity entity)
    {
        // Only removal from the tracked entity brings the button back, so a removal on an older
        // level entity changes nothing.
        if (entity.creationIndex != _currentIndex)
        {
            return;
        }

        HintButton.gameObject.SetActive(true);
        HintButton.IsEnabled = true;
    }

    private void Click()
    {
        // Disabled at once so repeated taps cannot start a second ad while the overlay is fading
        // in.
        HintButton.IsEnabled = false;

        // Making the overlay the last sibling draws it above the other UI under the same parent.
        _overlayImage.transform.SetAsLastSibling();
        _overlayImage.DOFade(1, 0.4f).OnComplete(() =>
        {
            AdService.Instance.ShowRewardedVideo("SkipLevel", success =>
            {
                var contexts = Contexts.sharedInstance;
                // Success alone is not enough. Without a current level there is nothing to unlock,
                // so the button is re-enabled instead.
                if (success && contexts.game.hasCurrentLevel)
                {
                    var level = contexts.game.currentLevel.Value;
                    // Saved before the restart. StartLevelSystem keeps this flag on a restart and
                    // uses it to set isShowHint on the new level entity.
                    _savegameService.SetHintEnable(level, true);
                    foreach (var entity in contexts.game.GetEntities(GameMatcher.Hint))
                    {
                        entity.isShowHint = true;
                    }

                    HintButton.gameObject.SetActive(false);
                    HintButton.IsEnabled = false;
                    // A restart keeps the current color order, because StartLevelSystem shuffles
                    // only on fresh starts.
                    contexts.input.CreateEntity().AddStartLevel(contexts.game.currentLevel.Value, true);
                }
                else
                {
                    HintButton.IsEnabled = true;
                }

                // The overlay fades out in both the success branch and the fallback branch.
                _overlayImage.DOFade(0, 0.4f);
            },
            () =>
            {
                // Ad failure callback: the button is enabled again and the overlay fades out.
                HintButton.IsEnabled = true;
                Debug.LogError("Rewarded failed");
                _overlayImage.DOFade(0, 0.4f);
            });
        });
    }

    public void OnAnyLevelComplete(GameEntity entity)
    {
        // Completion clears the tracked index and hides the button until the next current-level
        // event.
        _currentIndex = -1;
        HintButton.gameObject.SetActive(false);
        HintButton.IsEnabled = false;
    }

    public void OnAnyCurrentLevel(GameEntity entity, int value)
    {
        // The button is shown only while this level's hint has not yet been unlocked.
        var shouldShow = !_savegameService.IsHintEnable(value);
        HintButton.gameObject.SetActive(shouldShow);
        HintButton.IsEnabled = shouldShow;
    }
}
