using UnityEngine;

public class PlayButton : MonoBehaviour
{
    [SerializeField] private UiButton _button;
    private Contexts _contexts;

    private void Awake()
    {
        _contexts = Contexts.sharedInstance;

        _button.AddClickListener(_ =>
        {
            Play();
        });
    }

    /// <summary>
    /// Resumes a paused level; with no level running it starts the highest unlocked one. Either way
    /// ToggleMainMenuSystem then closes the main menu.
    /// </summary>
    private void Play()
    {
        _contexts.game.isPause = false;

        if (!_contexts.game.hasCurrentLevel)
        {
            _contexts.input.CreateEntity().AddStartLevel(SavegameService.Instance.HighestLevel, false);
        }
    }
}
