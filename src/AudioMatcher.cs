using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AudioMatcher {

    public static IAllOfMatcher<AudioEntity> AllOf(params int[] indices) {
        return Matcher<AudioEntity>.AllOf(indices);
    }

    public static IAllOfMatcher<AudioEntity> AllOf(params IMatcher<AudioEntity>[] matchers) {
        return Matcher<AudioEntity>.AllOf(matchers);
    }

    public static IAnyOfMatcher<AudioEntity> AnyOf(params int[] indices) {
        return Matcher<AudioEntity>.AnyOf(indices);
    }

    public static IAnyOfMatcher<AudioEntity> AnyOf(params IMatcher<AudioEntity>[] matchers) {
        return Matcher<AudioEntity>.AnyOf(matchers);
    }

    static IMatcher<AudioEntity> _matcherAnyMutedListener;
    public static IMatcher<AudioEntity> AnyMutedListener {
        get {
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

    static IMatcher<AudioEntity> _matcherVolume;
    public static IMatcher<AudioEntity> Volume {
        get {
            if (_matcherVolume == null) {
                var matcher = (Matcher<AudioEntity>)Matcher<AudioEntity>.AllOf(AudioComponentsLookup.Volume);
                matcher.componentNames = AudioComponentsLookup.componentNames;
                _matcherVolume = matcher;
            }

            return _matcherVolume;
        }
    }
}
