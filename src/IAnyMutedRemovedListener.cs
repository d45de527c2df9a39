/// <summary>
/// Called when the unique Muted flag is cleared from the audio entity.
/// </summary>
public interface IAnyMutedRemovedListener {
    void OnAnyMutedRemoved(AudioEntity entity);
}
