/*
 * Popup shown after the final level. Linking opens it with the shared fade and bounce, and its
 * continue button requests level 0 as a fresh start, then flags the popup entity destroyed.
 */
using UnityEngine;

public class AllLevelsCompletePopupView : PopupView
{
    [SerializeField]
    private UiButton _continueButton;

    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);
        Open();
    }

    private void Awake()
    {
        _continueButton.AddClickListener(_ => Continue());
    }

    private void Continue()
    {
        // A fresh start (not a restart) reshuffles the shape colors and clears the saved hint for
        // level 0.
        _contexts.input.CreateEntity().AddStartLevel(0, false);
        _linkedEntity.isDestroyed = true;
    }
}
