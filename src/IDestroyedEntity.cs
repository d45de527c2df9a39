/// <summary>
/// Implemented by entities of every context that has the Destroyed flag.
/// </summary>
public interface IDestroyedEntity {
    bool isDestroyed { get; set; }
}
