/// <summary>
/// Maps each audio component to a fixed index that the entity and matcher accessors use.
/// componentNames and componentTypes are ordered by the same indices, and TotalComponents sizes
/// each entity's component array, so all four must change together.
/// </summary>
public static class AudioComponentsLookup {

    public const int AnyMutedListener = 0;
    public const int AnyMutedRemovedListener = 1;
    public const int Audio = 2;
    public const int Muted = 3;
    public const int Volume = 4;

    public const int TotalComponents = 5;

    public static readonly string[] componentNames = {
        "AnyMutedListener",
        "AnyMutedRemovedListener",
        "Audio",
        "Muted",
        "Volume"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(AnyMutedListenerComponent),
        typeof(AnyMutedRemovedListenerComponent),
        typeof(AudioComponent),
        typeof(MutedComponent),
        typeof(VolumeComponent)
    };
}
