using UnityEngine;

public class LevelsButton : MonoBehaviour
{
    [SerializeField] private UiButton _button;
    private Contexts _contexts;

    private void Awake()
    {
        _contexts = Contexts.sharedInstance;

        _button.AddClickListener(_ =>
        {
            OpenLevelSelector();
        });
    }

    private void OpenLevelSelector()
    {
        // Opened as a modal, so the menu under it takes no input until it closes.
        _contexts.CreateGameCanvasView("LevelSelector", true);
    }
}
