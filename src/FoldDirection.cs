/// <summary>
/// Direction a shape folds in. The absolute value picks the axis (1 is x, 2 is y) and the sign the
/// side, so a drag sign cast to this enum gives a direction: horizontal ±1, vertical ±2.
/// </summary>
public enum FoldDirection
{
    Left = -1,
    Right = 1,
    Down = -2,
    Up = 2
}
