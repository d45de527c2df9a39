/*
 * Builds matchers for input entities: AllOf and AnyOf forward to the generic Entitas Matcher, and
 * one property per component returns a matcher for entities holding that component. Each property
 * builds its matcher on first access and caches it in a static field, so later calls return the
 * same instance. Setting componentNames lets the matcher describe itself with names instead of
 * bare indices.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class InputMatcher {

    /// <summary>
    /// Combines by index; e.g. AllOf(InputComponentsLookup.StartLevel,
    /// InputComponentsLookup.DestroyedInput) matches only entities holding both.
    /// </summary>
    public static IAllOfMatcher<InputEntity> AllOf(params int[] indices) {
        return Matcher<InputEntity>.AllOf(indices);
    }

    public static IAllOfMatcher<InputEntity> AllOf(params IMatcher<InputEntity>[] matchers) {
        return Matcher<InputEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities holding at least one of the listed components.
    /// </summary>
    public static IAnyOfMatcher<InputEntity> AnyOf(params int[] indices) {
        return Matcher<InputEntity>.AnyOf(indices);
    }

    public static IAnyOfMatcher<InputEntity> AnyOf(params IMatcher<InputEntity>[] matchers) {
        return Matcher<InputEntity>.AnyOf(matchers);
    }

    static IMatcher<InputEntity> _matcherAnyStartLevelListener;
    public static IMatcher<InputEntity> AnyStartLevelListener {
        get {
            if (_matcherAnyStartLevelListener == null) {
                // The cast to the concrete Matcher type exposes the componentNames field, which
                // the interface does not have.
                var matcher = (Matcher<InputEntity>)Matcher<InputEntity>.AllOf(InputComponentsLookup.AnyStartLevelListener);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherAnyStartLevelListener = matcher;
            }

            return _matcherAnyStartLevelListener;
        }
    }

    static IMatcher<InputEntity> _matcherDestroyedInput;
    public static IMatcher<InputEntity> DestroyedInput {
        get {
            if (_matcherDestroyedInput == null) {
                // DestroyDestroyedInputInputSystem builds its cleanup group from this matcher.
                var matcher = (Matcher<InputEntity>)Matcher<InputEntity>.AllOf(InputComponentsLookup.DestroyedInput);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherDestroyedInput = matcher;
            }

            return _matcherDestroyedInput;
        }
    }

    static IMatcher<InputEntity> _matcherDestroyedInputListener;
    public static IMatcher<InputEntity> DestroyedInputListener {
        get {
            if (_matcherDestroyedInputListener == null) {
                var matcher = (Matcher<InputEntity>)Matcher<InputEntity>.AllOf(InputComponentsLookup.DestroyedInputListener);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherDestroyedInputListener = matcher;
            }

            return _matcherDestroyedInputListener;
        }
    }

    static IMatcher<InputEntity> _matcherStartLevel;
    public static IMatcher<InputEntity> StartLevel {
        get {
            if (_matcherStartLevel == null) {
                var matcher = (Matcher<InputEntity>)Matcher<InputEntity>.AllOf(InputComponentsLookup.StartLevel);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherStartLevel = matcher;
            }

            return _matcherStartLevel;
        }
    }
}
