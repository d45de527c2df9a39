using System.Runtime.CompilerServices;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the skip button after a delay on a level, and hides it when a level starts or completes.
/// </summary>
public class SkipLevelView : MonoBehaviour, IAnyLevelCompleteListener, IAnyCurrentLevelListener, IAnyStartLevelListener
{
    [SerializeField] private UiImageButton _skipButton;
    [SerializeField] private CanvasGroup _canvasGroup;

    private int _lastLevel;
    private Tween _showDelayedTween;
    private Contexts _contexts;

    private void Awake()
    {
        _skipButton.AddClickListener(_ =>
        {
            SkipLevel();
        });

        // A current level equal to _lastLevel shows the button at once; any other level waits 10
        // seconds.
        _lastLevel = SavegameService.Instance.HighestLevel - 1;

        _contexts = Contexts.sharedInstance;
        GameEntity entity = _contexts.game.CreateEntity();
        entity.AddAnyLevelCompleteListener(this);
        entity.AddAnyCurrentLevelListener(this);

        _contexts.input.CreateEntity().AddAnyStartLevelListener(this);

        // Startup hide, passing null, so that OnAnyLevelComplete leaves a pending delayed show.
        DOVirtual.DelayedCall(0.1f, () =>
        {
            OnAnyLevelComplete(null);
        });
    }

    private void SkipLevel()
    {
        AdService.Instance.ShowRewardedVideo("SkipLevel", success =>
        {
            if (success)
            {
                // The level is read when the reward arrives; the skip starts the next index.
                int skippedLevel = Contexts.sharedInstance.game.currentLevel.Value;
                Contexts.sharedInstance.input.CreateEntity().AddStartLevel(skippedLevel + 1, false);
                TrackingService.Instance.TrackSkipLevel(skippedLevel);
                Hide();
            }
        }, () => { Debug.LogError("Rewarded failed"); });
    }

    public void OnAnyLevelComplete(GameEntity entity)
    {
        // A completed level drops its pending delayed show; the startup hide passes null.
        if (entity != null)
        {
            _showDelayedTween?.Kill();
        }

        Hide();
    }

    private void Hide()
    {
        gameObject.SetActive(false);
        // Alpha ends at 0, so both show paths fade it back to 1.
        _canvasGroup.DOFade(0f, 0.5f);
    }

    public void OnAnyCurrentLevel(GameEntity entity, int value)
    {
        // LevelTextures.Length - 1 is the last level, which has no next level to skip to.
        if (_contexts.game.currentLevel.Value >= _contexts.config.level.LevelTextures.Length - 1)
        {
            _showDelayedTween?.Kill();
            return;
        }

        if (_lastLevel == value)
        {
            // Kill(true) completes a pending delayed show, so its callback runs immediately.
            _showDelayedTween?.Kill(true);
            gameObject.SetActive(true);
            _canvasGroup.DOFade(1f, 0.5f);
        }
        else
        {
            _showDelayedTween?.Kill();
            _showDelayedTween = DOVirtual.DelayedCall(10, () =>
            {
                gameObject.SetActive(true);
                _canvasGroup.DOFade(1f, 0.5f);
            });
        }

        _lastLevel = value;
    }

    public void OnAnyStartLevel(InputEntity entity, int value, bool isRestart)
    {
        Hide();
    }
}
