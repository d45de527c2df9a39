/// <summary>
/// Random numbers for game logic. App is the one the game shares.
/// </summary>
public class RandomService
{
    public static RandomService App { get; } = new RandomService();

    private readonly System.Random _random = new System.Random();

    /// <summary>
    /// 0 up to max, max excluded.
    /// </summary>
    public int Int(int max) => _random.Next(max);

    /// <summary>
    /// min up to max, max excluded.
    /// </summary>
    public int Int(int min, int max) => _random.Next(min, max);
}
