using UnityEngine;
using UnityEngine.UI;

public class OpenSettingsButton : MonoBehaviour
{
    [SerializeField] private UiButton _button;
    private Contexts _contexts;

    private void Awake()
    {
        _contexts = Contexts.sharedInstance;
        
        _button.AddClickListener(_ =>
        {
            OpenSettingsMenu();
        });
    }

    private void OpenSettingsMenu()
    {
        // Every click creates a new settings screen view.
        _contexts.CreateGameCanvasView("SettingsScreen", true);
    }
}
