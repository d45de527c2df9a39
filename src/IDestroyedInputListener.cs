/// <summary>
/// Told when the input entity it is registered on becomes Destroyed.
/// </summary>
public interface IDestroyedInputListener {
    void OnDestroyedInput(InputEntity entity);
}
