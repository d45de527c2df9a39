/// <summary>
/// Fixes the four input component indices 0 to 3 and the name and type tables whose positions must
/// line up with them; TotalComponents sizes each input entity's slots.
/// </summary>
public static class InputComponentsLookup {

    public const int AnyStartLevelListener = 0;
    public const int DestroyedInput = 1;
    public const int DestroyedInputListener = 2;
    public const int StartLevel = 3;

    public const int TotalComponents = 4;

    public static readonly string[] componentNames = {
        "AnyStartLevelListener",
        "DestroyedInput",
        "DestroyedInputListener",
        "StartLevel"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(AnyStartLevelListenerComponent),
        typeof(DestroyedInputComponent),
        typeof(DestroyedInputListenerComponent),
        typeof(StartLevelComponent)
    };
}
