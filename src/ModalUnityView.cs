using UnityEngine;

/// <summary>
/// View of a modal screen. Its UiScreen is enabled only while its entity is the top modal, so a
/// modal opened over it blocks its input until that modal closes.
/// </summary>
public class ModalUnityView : UnityView, ITopModalListener, ITopModalRemovedListener
{
    private UiScreen _screen;

    public override void Link(Contexts contexts, GameEntity entity)
    {
        base.Link(contexts, entity);

        _screen = GetComponent<UiScreen>();
        _linkedEntity.AddTopModalListener(this);
        _linkedEntity.AddTopModalRemovedListener(this);

        // TopModal may be set before or after the link; the listeners cover the later case.
        SetScreenEnabled(!_linkedEntity.isModal || _linkedEntity.isTopModal);
    }

    public void OnTopModal(GameEntity entity)
    {
        SetScreenEnabled(true);
    }

    public void OnTopModalRemoved(GameEntity entity)
    {
        SetScreenEnabled(false);
    }

    private void SetScreenEnabled(bool isEnabled)
    {
        if (_screen != null)
        {
            _screen.IsEnabled = isEnabled;
        }
    }
}
