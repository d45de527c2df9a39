/// <summary>
/// Called when the unique Muted flag is set on the audio entity.
/// </summary>
public interface IAnyMutedListener {
    void OnAnyMuted(AudioEntity entity);
}
