/// <summary>
/// ModalUnityView disables its screen when its entity stops being the top modal.
/// </summary>
public interface ITopModalRemovedListener {
    void OnTopModalRemoved(GameEntity entity);
}
