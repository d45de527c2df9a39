/*
 * Lazily built, cached matchers that select audio entities having one given component. Each getter
 * builds an AllOf matcher on first read, attaches the component names so the matcher prints
 * readable names, and stores it in a static field. Later reads return that same instance, so
 * groups and collectors made from it are shared across the context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AudioMatcher {

    static IMatcher<AudioEntity> _matcherAnyMutedListener;
    public static IMatcher<AudioEntity> AnyMutedListener {
        get {
            // The field is null only before the first read; after that, the cached matcher is
            // returned.
            if (_matcherAnyMutedListener == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.AnyMutedListener);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAnyMutedListener = matcher;
            }

            return _matcherAnyMutedListener;
        }
    }

    static IMatcher<AudioEntity> _matcherAnyMutedRemovedListener;
    public static IMatcher<AudioEntity> AnyMutedRemovedListener {
        get {
            if (_matcherAnyMutedRemovedListener == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.AnyMutedRemovedListener);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAnyMutedRemovedListener = matcher;
            }

            return _matcherAnyMutedRemovedListener;
        }
    }

    static IMatcher<AudioEntity> _matcherAudio;
    public static IMatcher<AudioEntity> Audio {
        get {
            if (_matcherAudio == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.Audio);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherAudio = matcher;
            }

            return _matcherAudio;
        }
    }

    static IMatcher<AudioEntity> _matcherMuted;
    /// <summary>
    /// Backs AudioContext.mutedEntity, whose GetSingleEntity expects at most one entity in this
    /// group.
    /// </summary>
    public static IMatcher<AudioEntity> Muted {
        get {
            if (_matcherMuted == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.Muted);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherMuted = matcher;
            }

            return _matcherMuted;
        }
    }

}
