using UnityEngine;
using UnityEngine.UI;

public class PauseButton : MonoBehaviour
{
    [SerializeField] private UiImageButton _button;
    private Contexts _contexts;

    private void Awake()
    {
        _button.AddClickListener(_ =>
        {
            Pause();
        });
    }

    /// <summary>
    /// Pausing is one of the conditions ToggleMainMenuSystem uses to show the main menu.
    /// </summary>
    private void Pause()
    {
        Contexts.sharedInstance.game.isPause = true;
    }
}
