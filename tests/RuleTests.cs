/*
 * Exercises the game's rules by driving play through the GameTest harness: folding shapes, level
 * completion, reading level colours, the tutorial, and hint and skip when a rewarded ad fails. A
 * second class checks the small extension helpers on arrays, colours, vectors and lists without
 * the harness. Moves are written as a two-digit cell, in the same form Tiles prints, plus a
 * direction letter. The static MaxSdkAndroid.AdsFailToLoad flag is shared state, so the ad test
 * restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
    [Fact]
    public void FoldMirrorsPastTheEdgeUnlessBlockedByBoardOrShape()
    {
        PlayLevel(1);
        // Folding 01 up turns the one tile into the four-tile block 01 02 11 12.
        Moves("01u");
        Assert.Equal("01 02 11 12", Tiles(ShapeAt(0, 1)));
        Moves("22l");
        var red = ShapeAt(2, 2);
        Assert.False(red.folded.Success);
        // Both the left and the up folds of red fail and leave it as the single tile 22, still
        // incomplete.
        Moves("22u");
        Assert.False(red.folded.Success);
        Assert.Equal("22", Tiles(red));
        Assert.False(red.isShapeComplete);
        Moves("22r");
        Assert.Equal("22 32", Tiles(red));
        // After right then down, red grows from 22 to 22 32 and then to 21 22 31 32, which
        // completes it.
        Moves("22d");
        Assert.Equal("21 22 31 32", Tiles(red));
        Assert.True(red.isShapeComplete);
    }

    [Fact]
    public void LevelCompletesOnlyWhenEveryCellIsCoveredAndOnlyOnce()
    {
        PlayLevel(1);
        // Every shape reports complete here, yet the level does not, so shape completion alone
        // never ends a level.
        Moves("22r 22d 01u");
        Assert.All(Shapes, s => Assert.True(s.isShapeComplete));
        Wait(2);
        Assert.False(Game.isLevelComplete);
        Assert.DoesNotContain("level_complete", Printed);
        Tap("Hud/RestartButton");
        Moves(L2 + " 22l 01r");
        Wait(2);
        Assert.True(Game.isLevelComplete);
        // Exactly one analytics event and one popup, so completion fires once, not once per frame.
        Assert.Equal(1, Count("[firebase] level_complete"));
        Assert.Single(UnityEngine.Object.FindObjectsOfType<LevelCompletePopupView>());
    }

    [Fact]
    public void LevelReadsColoursWithinATenthAndWrapsPastTheLastPicture()
    {
        // Relaunches, darkens each shape's start colour by the same shift on r, g and b, and sets
        // the empty colour before loading level 1.
        void Start(float shift, Color empty)
        {
            Launch();
            var config = C.config.levelConfig.value;
            foreach (var colors in config.ShapeColors)
                colors.Start = new Color(colors.Start.r - shift, colors.Start.g - shift, colors.Start.b - shift);
            config.EmptyColor = empty;
            PlayLevel(1);
        }

        var white = new Color(0.91f, 0.91f, 0.91f);
        // A shift of 0.09 still reads two shapes over 12 tiles; shifts of 0.18 and 0.11 read none
        // over 16 tiles, while the hint total stays at 9.
        Start(0.09f, white);
        Assert.Equal(12, Game.levelShape.Tiles.Count);
        Assert.Equal(2, Shapes.Length);
        Assert.Equal(9, Game.levelShapeEntity.hint.Value.Values.Sum(h => h.Count));
        Start(0.18f, Color.black);
        Assert.Equal(16, Game.levelShape.Tiles.Count);
        Assert.Empty(Shapes);
        Assert.Equal(9, Game.levelShapeEntity.hint.Value.Values.Sum(h => h.Count));
        Start(0.11f, new Color(0.89f, 0.89f, 0.89f));
        Assert.Equal(16, Game.levelShape.Tiles.Count);
        Assert.Empty(Shapes);
        Launch();
        PlayLevel(4);
        Assert.Equal(16, Game.levelShape.Tiles.Count);
        Assert.Equal("03", Tiles(Shapes.Single()));
        // The board holds one shape at 03 while the text reads "Level 5".
        Assert.Contains("text \"Level 5\"", Shown());
    }

    [Fact]
    public void TutorialRejectsEachWrongSwipeRestartsAtStepZeroAndEnds()
    {
        Tap("MainMenu/PlayButton");
        // Only two of these three swipes advance the step, so it ends at 2.
        Moves("03r 03r 03d");
        Assert.Equal(2, Game.tutorialStep.Value);
        Assert.Equal("02 03 12 13", Tiles(ShapeAt(0, 3)));
        Tap("Hud/RestartButton");
        Assert.Equal(0, Game.tutorialStep.Value);
        Moves("03d 03r 03r 03d 13d 13r 02d");
        Assert.Equal(16, Shapes.Single().shape.Tiles.Count);
        Assert.False(Game.isTutorial);
        // After a full run and a relaunch, the tutorial stays off, and 03d simply folds to 02 03.
        Launch();
        Tap("MainMenu/PlayButton");
        Assert.False(Game.isTutorial);
        Moves("03d");
        Assert.Equal("02 03", Tiles(ShapeAt(0, 3)));
    }

    [Fact]
    public void HintAndSkipWaitForAFailedRewardedAd()
    {
        PlayLevel(1);
        try
        {
            // Skip still advances to level 2, but a hint on a failed ad logs the error, keeps the
            // overlay transparent and stores 0 for level 2.
            MaxSdkAndroid.AdsFailToLoad = true;
            Wait(10);
            Tap("Hud/Skip/SkipButton");
            Assert.Equal(2, Game.currentLevel.Value);
            Tap("Hud/Hint/HintButton");
            Assert.Contains("[error] Rewarded failed", Printed);
            Assert.Contains("[firebase] rewarded_video_fail", Printed);
            Assert.Equal(0, UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Image>().Single(i => i.name == "HintOverlay").color.a);
            Assert.False(Game.levelShapeEntity.isShowHint);
            Assert.Equal(0, PlayerPrefs.GetInt("ActiveHintForLevel_2"));
            Wait(10);
            Tap("Hud/Skip/SkipButton");
            Assert.Equal(2, Game.currentLevel.Value);
            MaxSdkAndroid.AdsFailToLoad = false;
            Tap("Hud/Hint/HintButton");
            Tap("Hud/Hint/HintButton");
            Assert.True(Game.levelShapeEntity.isShowHint);
        }
        finally
        {
            // Restores the flag and reloads the rewarded ad so later tests find it ready.
            MaxSdkAndroid.AdsFailToLoad = false;
            var id = C.config.service.RewardedAdUnitId();
            if (!MaxSdk.IsRewardedAdReady(id)) MaxSdk.LoadRewardedAd(id);
        }
    }
}

public class HelperTests
{
    [Fact]
    public void ArrayExtensionsPickIndexByWeight()
    {
        // The fixed seed makes the weighted-count check repeatable.
        UnityEngine.Random.InitState(1);
        // Zero weights are never drawn, so only index 1 can come out.
        Assert.All(Enumerable.Range(0, 50), _ => Assert.Equal(1, new[] { 0f, 2f, 0f }.GetRandomWeightedIndex()));
        // With weights 1 and 3, index 1 is expected 3000 times in 4000; the range allows 200
        // either way.
        var ones = Enumerable.Range(0, 4000).Count(_ => new[] { 1f, 3f }.GetRandomWeightedIndex() == 1);
        Assert.InRange(ones, 2800, 3200);
        Assert.Equal(0, new float[0].GetRandomWeightedIndex());
    }

    [Fact]
    public void ColorExtensionsReturnChangedCopies()
    {
        var c = new Color(0.1f, 0.2f, 0.3f, 0.4f);
        Assert.Equal(new Color(1, 0.2f, 0.3f, 0.4f), c.SetR(1));
        Assert.Equal(new Color(0.1f, 1, 0.3f, 0.4f), c.SetG(1));
        Assert.Equal(new Color(0.1f, 0.2f, 1, 0.4f), c.SetB(1));
        Assert.Equal(new Color(0.1f, 0.2f, 0.3f, 1), c.SetA(1));
        // The source colour is unchanged after every setter.
        Assert.Equal(new Color(0.1f, 0.2f, 0.3f, 0.4f), c);
    }

    [Fact]
    public void Vector2ExtensionsRotate()
    {
        var v = new Vector2(2, 1);
        Assert.Equal(new Vector2(-1, 2), v.RotateCCW());
        Assert.Equal(new Vector2(1, -2), v.RotateCW());
        Assert.True((v.Rotate(90) - new Vector2(-1, 2)).magnitude < 1e-5f);
        // Rotating (2, 1) by -45 degrees gives (3, -1) over the square root of 2.
        Assert.True((v.Rotate(-45) - new Vector2(3, -1) / Mathf.Sqrt(2)).magnitude < 1e-5f);
    }

    [Fact]
    public void Vector3ExtensionsSetOneAxis()
    {
        var v = new Vector3(1, 2, 3);
        Assert.Equal(new Vector3(9, 2, 3), v.SetX(9));
        Assert.Equal(new Vector3(1, 9, 3), v.SetY(9));
        Assert.Equal(new Vector3(1, 2, 9), v.SetZ(9));
    }

    [Fact]
    public void ListExtensionsShuffleAndPick()
    {
        var firsts = new HashSet<int>();
        var picks = new HashSet<int>();
        for (var i = 0; i < 300; i++)
        {
            var list = new List<int> { 1, 2, 3 };
            list.Shuffle();
            Assert.Equal(new[] { 1, 2, 3 }, list.OrderBy(x => x));
            firsts.Add(list[0]);
            picks.Add(list.Random());
        }

        // Over 300 shuffles, each of the three values shows up first and as a pick.
        Assert.Equal(3, firsts.Count);
        Assert.Equal(3, picks.Count);
        var one = new List<int> { 7 };
        one.Shuffle();
        Assert.Equal(7, one.Random());
        Assert.Throws<ArgumentOutOfRangeException>(() => new List<int>().Random());
    }
}
