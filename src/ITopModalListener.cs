/// <summary>
/// ModalUnityView enables its screen when its entity becomes the top modal.
/// </summary>
public interface ITopModalListener {
    void OnTopModal(GameEntity entity);
}
