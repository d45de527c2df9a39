/*
 * Keeps a label showing the current level as a one-based number. It registers a listener entity on
 * Awake and destroys it together with the view.
 */
using UnityEngine;

public class CurrentLevelView : MonoBehaviour, IAnyCurrentLevelListener
{
    [SerializeField]
    private UiLabel _levelText;

    private GameEntity _gameListener;
    private Contexts _contexts;

    private void Awake()
    {
        _contexts = Contexts.sharedInstance;
        _gameListener = _contexts.game.CreateEntity();
        _gameListener.AddAnyCurrentLevelListener(this);
    }

    private void OnDestroy()
    {
        _gameListener?.Destroy();
    }

    private void OnEnable()
    {
        // The listener fires only on changes, so enabling the view refreshes the label from the
        // value already stored.
        if (_contexts.game.hasCurrentLevel)
        {
            OnAnyCurrentLevel(_contexts.game.currentLevelEntity, _contexts.game.currentLevel.Value);
        }
    }

    public void OnAnyCurrentLevel(GameEntity entity, int value)
    {
        // The stored index is zero-based, so level 0 is shown as "1" through the localized format.
        _levelText.Text = _contexts.app.localization.value.GameMenuLevel((value + 1).ToString());
    }
}
