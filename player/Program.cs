// The host's part of the player, which Unity does for a real build: it creates the GameController
// object, runs frames, turns typed commands into pointer events and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Entitas.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Every member is static and keeps no fields of its own: state lives in the scene and in
/// Contexts.sharedInstance, so each command sees whatever the frames before it left behind.
/// </summary>
public static class Program
{
    /// <summary>
    /// One simulated step is a sixtieth of a second; Run turns seconds into a count of these steps,
    /// and each step passes this value as the frame delta.
    /// </summary>
    private const float FrameTime = 1f / 60f;
    private const string Usage = "commands: tap PATH | swipe X Y left|right|up|down | wait SECONDS | show | quit";

    public static void Main()
    {
        // The controller must exist before the first frame runs, and Show right after reads the
        // game canvas entity's view, so that view has to be in place after this single frame.
        new GameObject("GameController").AddComponent<GameController>();
        EngineLoop.Frame(FrameTime);
        Console.WriteLine(Usage);
        Show();

        string line;
        // The loop ends at end of input and falls through to the Quit call at the bottom; the quit
        // command returns earlier, skipping that call.
        while ((line = Console.ReadLine()) != null)
        {
            // Runs of spaces collapse, and tap joins the rest back with single spaces, so "tap
            // A/B" looks for the path "A/B".
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }

            // Echoing the trimmed command makes the output read as a transcript of commands and
            // results.
            Console.WriteLine("> " + line.Trim());
            try
            {
                switch (words[0])
                {
                    case "tap":
                        Tap(string.Join(" ", words.Skip(1)));
                        // One second, which is 60 frames, runs after a tap or swipe so the game
                        // reacts before the next command or show.
                        Run(1f);
                        break;
                    case "swipe":
                        // Too few words throws IndexOutOfRangeException and a non-number throws
                        // FormatException; both are caught below and print the usage text.
                        Swipe(int.Parse(words[1]), int.Parse(words[2]), words[3]);
                        Run(1f);
                        break;
                    case "wait":
                        // InvariantCulture makes "0.5" parse the same way in every locale.
                        Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                        break;
                    case "show":
                        Show();
                        break;
                    case "quit":
                        EngineLoop.Quit();
                        return;
                    default:
                        Console.WriteLine(Usage);
                        break;
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine(Usage);
            }
        }

        EngineLoop.Quit();
    }

    public static void Run(float seconds)
    {
        // Frame count is seconds / FrameTime rounded, with a floor of one: "wait 0.5" runs 30
        // frames, "wait 1" runs 60, and "wait 0" still runs 1.
        for (var i = 0; i < Math.Max(1, (int) Math.Round(seconds / FrameTime)); i++)
        {
            EngineLoop.Frame(FrameTime);
        }
    }

    /// <summary>
    /// A press, release and click on the object at that name path, as a finger would make them.
    /// </summary>
    public static void Tap(string path)
    {
        var target = FindPath(path);
        if (target == null)
        {
            Console.WriteLine("[host] nothing at " + path);
            return;
        }

        // The event data has no event system behind it. ExecuteHierarchy sends each event to the
        // nearest object at or above the target that handles it, so a tap on a label inside a
        // button reaches the button.
        var eventData = new PointerEventData(null);
        ExecuteEvents.ExecuteHierarchy(target, eventData, ExecuteEvents.pointerDownHandler);
        ExecuteEvents.ExecuteHierarchy(target, eventData, ExecuteEvents.pointerUpHandler);
        ExecuteEvents.ExecuteHierarchy(target, eventData, ExecuteEvents.pointerClickHandler);
    }

    /// <summary>
    /// A drag that starts on board cell (x, y). An open screen covers the board and takes it; else a
    /// shape tile there takes it, else the drag area behind the board.
    /// </summary>
    public static void Swipe(int x, int y, string direction)
    {
        // Each swipe is a fixed 40-unit move along one axis; an unknown direction throws
        // FormatException, which Main turns into the usage text.
        var delta = direction switch
        {
            "left" => new Vector2(-40, 0),
            "right" => new Vector2(40, 0),
            "up" => new Vector2(0, 40),
            "down" => new Vector2(0, -40),
            _ => throw new FormatException()
        };

        // FindObjectsOfType only returns active objects, so any open screen or popup takes the
        // swipe and the board gets nothing.
        var screen = Object.FindObjectsOfType<UiScreen>().Select(s => (Component) s)
            .Concat(Object.FindObjectsOfType<PopupView>()).FirstOrDefault();
        if (screen != null)
        {
            Console.WriteLine("[host] the swipe lands on " + screen.name);
            return;
        }

        // A tile matches when its world position, rounded, equals the given cell.
        var tile = Object.FindObjectsOfType<ShapeTileView>().FirstOrDefault(t => Cell(t.transform) == new Vector2Int(x, y));
        var hit = tile != null ? tile.gameObject : Object.FindObjectOfType<UnfoldSelectedShapeController>().gameObject;
        // GetEventHandler climbs from the hit object to the first one with an IDragHandler;
        // Execute then sends to exactly that object.
        var target = ExecuteEvents.GetEventHandler<IDragHandler>(hit);
        var eventData = new PointerEventData(null) { delta = delta };
        // Only a begin-drag and a single drag carrying the whole delta are sent.
        ExecuteEvents.Execute(target, eventData, ExecuteEvents.beginDragHandler);
        ExecuteEvents.Execute(target, eventData, ExecuteEvents.dragHandler);
    }

    /// <summary>
    /// Finds an active object by its name path from the scene root. A name may leave out "(Clone)",
    /// and "#n" picks the n-th of siblings with the same name.
    /// </summary>
    private static GameObject FindPath(string path)
    {
        IEnumerable<Transform> level = SceneManager.GetActiveScene().GetRootGameObjects().Select(g => g.transform);
        Transform found = null;
        foreach (var part in path.Split('/'))
        {
            // The "#n" count starts at 1, so "Cell#2" becomes name "Cell" and index 1, the second
            // match; with no "#", the first match is used.
            var name = part.Split('#')[0];
            var index = part.Contains('#') ? int.Parse(part.Split('#')[1]) - 1 : 0;
            // Only active objects count, and "(Clone)" is removed from both sides of the
            // comparison, so "Tile" and "Tile(Clone)" match each other.
            found = level.Where(t => t.gameObject.activeInHierarchy && ShortName(t) == name.Replace("(Clone)", "")).ElementAtOrDefault(index);
            if (found == null)
            {
                return null;
            }

            // The next name in the path is looked up among the children of this match.
            level = Enumerable.Range(0, found.childCount).Select(found.GetChild);
        }

        return found.gameObject;
    }

    private static string ShortName(Transform transform) => transform.name.Replace("(Clone)", "");

    /// <summary>
    /// Builds a path that FindPath can read back: it recurses up to the root and adds "#n" only
    /// when more than one active sibling has the same short name, so the third of three active
    /// "Cell" children becomes "Cell#3".
    /// </summary>
    private static string PathOf(Transform transform)
    {
        var name = ShortName(transform);
        var parent = transform.parent;
        var siblings = parent == null
            ? SceneManager.GetActiveScene().GetRootGameObjects().Select(g => g.transform).ToList()
            : Enumerable.Range(0, parent.childCount).Select(parent.GetChild).ToList();
        var same = siblings.Where(t => t.gameObject.activeInHierarchy && ShortName(t) == name).ToList();
        if (same.Count > 1)
        {
            // Adding one matches the 1-based count FindPath expects.
            name += "#" + (same.IndexOf(transform) + 1);
        }

        return parent == null ? name : PathOf(parent) + "/" + name;
    }

    /// <summary>
    /// Rounds the world position to whole numbers on each axis, so (2.4, -0.6) gives cell (2, -1).
    /// </summary>
    private static Vector2Int Cell(Transform transform) =>
        new Vector2Int((int) Math.Round(transform.position.x), (int) Math.Round(transform.position.y));

    /// <summary>
    /// Prints each open screen of the game canvas with its texts, buttons and switches, then the
    /// board.
    /// </summary>
    public static void Show()
    {
        // Each direct child of the game canvas view is treated as one screen.
        var canvas = Contexts.sharedInstance.game.gameCanvasEntity.view.Value.transform;
        for (var i = 0; i < canvas.childCount; i++)
        {
            var screen = canvas.GetChild(i);
            var lines = new List<string>();
            Describe(screen, lines);
            // A screen is printed only when it is active and either produced lines or carries an
            // IView, so an empty non-view child stays silent.
            if (screen.gameObject.activeInHierarchy && (lines.Count > 0 || screen.GetComponent<IView>() != null))
            {
                Console.WriteLine("screen " + PathOf(screen));
                lines.ForEach(l => Console.WriteLine("  " + l));
            }
        }

        ShowBoard();
    }

    private static void Describe(Transform transform, List<string> lines)
    {
        // An inactive object hides its whole subtree.
        if (!transform.gameObject.activeInHierarchy)
        {
            return;
        }

        var button = transform.GetComponent<UiButton>();
        var imageButton = transform.GetComponent<UiImageButton>();
        var item = transform.GetComponent<LevelItemView>();
        var text = transform.GetComponent<TextMeshProUGUI>();
        // The switch is searched for in the children too, so a switch anywhere under a button
        // gives it [on] or [off].
        var toggle = transform.GetComponentInChildren<UiSwitch>();
        var element = transform.GetComponent<UiElement>();
        var disabled = element != null && !UiElement.IsEnabledInHierarchy(element) ? " (disabled)" : "";
        // A button, image button or level item gives one line, and its children are not visited;
        // only other objects add their own text and go on into their children.
        if (button != null)
        {
            var state = toggle != null ? (toggle.IsToggled ? " [on]" : " [off]") : "";
            lines.Add("button " + PathOf(transform) + " \"" + button.Text + "\"" + state + disabled);
        }
        else if (imageButton != null)
        {
            lines.Add("button " + PathOf(transform) + disabled);
        }
        else if (item != null)
        {
            // An item whose Image alpha is below 1 is reported as locked; any BadgeView under it
            // adds "star".
            var locked = transform.GetComponent<Image>().color.a < 1 ? " locked" : "";
            var star = transform.GetComponentInChildren<BadgeView>() != null ? " star" : "";
            lines.Add("item " + PathOf(transform) + " \"" + transform.GetComponentInChildren<TextMeshProUGUI>().text + "\"" + locked + star);
        }
        else
        {
            if (text != null && !string.IsNullOrEmpty(text.text))
            {
                lines.Add("text \"" + text.text + "\"");
            }

            for (var i = 0; i < transform.childCount; i++)
            {
                Describe(transform.GetChild(i), lines);
            }
        }
    }

    /// <summary>
    /// One character a cell, top row first: '#' off the board, '.' empty, a letter per shape colour
    /// (upper case once the shape is complete), a digit for a hint tile of that colour.
    /// </summary>
    private static void ShowBoard()
    {
        var game = Contexts.sharedInstance.game;
        if (!game.hasLevelShape)
        {
            return;
        }

        var cells = new Dictionary<Vector2Int, char>();
        foreach (var hint in Object.FindObjectsOfType<HintTileView>())
        {
            // Alpha is forced to 1 before the lookup so a faded hint still matches its palette
            // colour. The digit is '1' plus the palette index, so index 2 gives '3', and a colour
            // missing from the palette gives '0'.
            var color = hint.GetComponent<SpriteRenderer>().color.SetA(1);
            cells[Cell(hint.transform)] = (char) ('1' + Array.IndexOf(Contexts.sharedInstance.config.view.ShapeColors, color));
        }

        // Shapes are written after hints, so a shape tile in the same cell overwrites the hint
        // digit.
        foreach (var shapeView in Object.FindObjectsOfType<ShapeView>())
        {
            var entity = (GameEntity) shapeView.gameObject.GetEntityLink().entity;
            // The letter is 'a' plus the colour index, upper case once complete: colour 2 prints
            // 'c', or 'C' when complete.
            var letter = (char) ((entity.isShapeComplete ? 'A' : 'a') + entity.shapeColor.Value);
            foreach (var tile in shapeView.GetComponentsInChildren<ShapeTileView>())
            {
                cells[Cell(tile.transform)] = letter;
            }
        }

        var tiles = game.levelShape.Tiles;
        // The printed grid is the bounding box of the level's tiles.
        int minX = tiles.Min(t => t.x), maxX = tiles.Max(t => t.x), minY = tiles.Min(t => t.y), maxY = tiles.Max(t => t.y);
        Console.WriteLine("board (x " + minX + ".." + maxX + ", y " + maxY + " at the top)" + (game.isLevelComplete ? " complete" : ""));
        for (var y = maxY; y >= minY; y--)
        {
            // The row label is right-aligned in three characters, so y = -1 prints " -1 ".
            var row = y.ToString().PadLeft(3) + " ";
            for (var x = minX; x <= maxX; x++)
            {
                var cell = new Vector2Int(x, y);
                // A cell outside the level shape prints '#', a level cell with no hint or tile
                // prints '.', and otherwise the recorded character is printed.
                row += tiles.Contains(cell) ? (cells.TryGetValue(cell, out var c) ? c : '.') : '#';
            }

            Console.WriteLine(row);
        }
    }
}
