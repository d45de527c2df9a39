/*
 * Gives each xunit test class a fresh game and a way to drive it. The constructor points
 * PlayerPrefs at a new temporary file, sends the console to a StringWriter and launches the game;
 * Dispose undoes each of these. Launch resets EngineLoop and the fabl appenders, sets the language
 * variable, creates new Contexts and a GameController, then runs one frame. Helpers send input
 * through Program and read back Contexts entities, PlayerPrefs and the captured output. Parallel
 * runs are turned off because the environment variables, Console.Out and Contexts.sharedInstance
 * are shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh game per test on its own PlayerPrefs file, with the console captured.</summary>
public abstract class GameTest : IDisposable
{
    static readonly string[] Vars = { "GAME_PLAYERPREFS", "GAME_SYSTEM_LANGUAGE" };
    /// <summary>
    /// Saves the earlier values so that Dispose can put them back.
    /// </summary>
    readonly string[] _vars = Vars.Select(Environment.GetEnvironmentVariable).ToArray();
    readonly TextWriter _console = Console.Out;
    readonly string _prefs = Path.GetTempFileName();
    protected readonly StringWriter Out = new StringWriter();

    /// <summary>
    /// Each string solves one level index: L1 solves 0 (the tutorial), L2 solves 1, L3 solves 2 and
    /// L4 solves 3, the last level.
    /// </summary>
    protected const string L1 = "03r 03d 13r 02d", L2 = "22r 22d 01d 01u", L3 = "02d 02u 20l 20r 33u 33d", L4 = "04d 04d 50l 42d 42u 22r 22u 22d";

    protected GameTest(string language = "English")
    {
        Environment.SetEnvironmentVariable("GAME_PLAYERPREFS", _prefs);
        Console.SetOut(Out);
        // When Launch throws, no instance reaches xunit to be disposed, so the constructor cleans
        // up itself and then rethrows.
        try { Launch(language); }
        catch { Dispose(); throw; }
    }

    /// <summary>Starts the app again on the same saved PlayerPrefs.</summary>
    protected static void Launch(string language = "English")
    {
        // GAME_PLAYERPREFS is not changed here, so a second Launch inside a test reads the same
        // saved file.
        EngineLoop.Reset();
        DesperateDevs.Logging.fabl.ResetAppenders();
        Environment.SetEnvironmentVariable("GAME_SYSTEM_LANGUAGE", language);
        Contexts.sharedInstance = new Contexts();
        new GameObject("GameController").AddComponent<GameController>();
        EngineLoop.Frame();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        DesperateDevs.Logging.fabl.ResetAppenders();
        Console.SetOut(_console);
        for (var i = 0; i < Vars.Length; i++) Environment.SetEnvironmentVariable(Vars[i], _vars[i]);
        File.Delete(_prefs);
    }

    protected static Contexts C => Contexts.sharedInstance;
    protected static GameContext Game => C.game;
    protected static void Tap(string path) { Program.Tap("GameCanvas/" + path); Program.Run(1); }
    protected static void Wait(float seconds) => Program.Run(seconds);

    /// <summary>Swipes like "22r 01u": cell x, cell y, first letter of the direction.</summary>
    protected static void Moves(string moves)
    {
        foreach (var m in moves.Split(' '))
        {
            // Digits become numbers, so "31d" means x 3, y 1, down. Any letter other than l, r or
            // u is taken as down.
            Program.Swipe(m[0] - '0', m[1] - '0', m[2] switch { 'l' => "left", 'r' => "right", 'u' => "up", _ => "down" });
            Program.Run(1);
        }
    }

    /// <summary>Starts level index n from the menu as saved progress would, past the tutorial.</summary>
    protected static void PlayLevel(int level)
    {
        PlayerPrefs.SetInt("TutorialComplete", 1);
        PlayerPrefs.SetInt("HighestLevel", level);
        Tap("MainMenu/PlayButton");
    }

    /// <summary>Sets private serialized fields, as a scene or asset would.</summary>
    protected static void SetFields(object target, params (string Name, object Value)[] fields)
    {
        foreach (var (name, value) in fields)
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
    }

    protected string Shown()
    {
        // Only the text that Program.Show prints after this point is returned.
        var start = Out.ToString().Length;
        Program.Show();
        return Out.ToString().Substring(start);
    }

    protected string Printed => Out.ToString();
    /// <summary>
    /// "a x a" split on "a" gives 3 pieces, so the count is 2.
    /// </summary>
    protected int Count(string text) => Printed.Split(text).Length - 1;

    protected static GameEntity[] Shapes => Game.GetEntities(GameMatcher.AllOf(GameMatcher.Shape).NoneOf(GameMatcher.Destroyed));
    protected static GameEntity ShapeAt(int x, int y) => Shapes.Single(s => s.shape.Tiles.Contains(new Vector2Int(x, y)));
    /// <summary>
    /// Tiles (3,2) and (2,2) give "22 32".
    /// </summary>
    protected static string Tiles(GameEntity shape) => string.Join(" ", shape.shape.Tiles.OrderBy(t => t.x).ThenBy(t => t.y).Select(t => t.x + "" + t.y));
}
