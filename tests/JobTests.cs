/*
 * Plays the game through GameTest's helpers and checks screen dumps, console lines, entity state
 * and PlayerPrefs. The checks cover the menu, level selector, board setup, folding, tutorial,
 * level completion, ads, hints, pause, settings, tracking, logging, saved progress and camera
 * framing. GermanTests launches in German; JobTests uses the default English. Each test begins at
 * the main menu on an empty PlayerPrefs file.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GermanTests : GameTest
{
    /// <summary>
    /// Sets GAME_SYSTEM_LANGUAGE to German for the first launch.
    /// </summary>
    public GermanTests() : base("German") { }

    [Fact]
    public void LaunchShowsSplashThenLocalizedThemedMenuInSavedLanguage()
    {
        Assert.Contains("screen GameCanvas/SplashScreen", Shown());
        Wait(0.1f);
        var shown = Shown();
        Assert.DoesNotContain("SplashScreen", shown);
        Assert.Contains("PlayButton \"Spielen\"", shown);
        var play = Object.FindObjectsOfType<UiButton>().Single(b => b.name == "PlayButton");
        Assert.Equal(C.config.theme.AccentButton.UpColor, play.Image.Color);
        // MemberwiseClone makes a shallow copy, so setting fields on it leaves the configured
        // theme object as it was.
        var theme = (ThemeConfig)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(C.config.theme, null);
        var red = new Color(1, 0, 0);
        SetFields(theme, ("_accentButton", new UiButtonStyleContent { UpColor = red, LabelStyle = play.Label.Style }), ("_accentButtonText", new UiLabelStyleContent { Color = red }), ("_background", new UiBackgroundStyleContent { Color = red }));
        // Replacing the component with the edited copy should recolour the button, its label and
        // the background to red within 0.1 seconds.
        C.config.themeConfigEntity.ReplaceComponent(ConfigComponentsLookup.ThemeConfig, new ThemeConfigComponent { value = theme });
        Wait(0.1f);
        Assert.Equal(new[] { red, red, red }, new[] { play.Image.Color, play.Label.Color, Object.FindObjectOfType<UiBackground>().Color });
        // After a relaunch with English as the system language, the German label is still
        // expected, because the language picked at first launch is kept in PlayerPrefs.
        Launch("English");
        Assert.Contains("PlayButton \"Spielen\"", Shown());
    }

    [Fact]
    public void LocalizationFallsBackFromLanguageToBaseToKey()
    {
        // Each lookup tries the language text, then the base text, then the key itself: A comes
        // from the language, B from the base, and C is returned unchanged.
        var localization = new Localization("A = base a\nB = base b", "A = lang a");
        Assert.Equal("lang a", localization["A"]);
        Assert.Equal("base b", localization["B"]);
        Assert.Equal("C", localization["C"]);
        // With the saved prefs cleared, a French launch is expected to show the English label.
        PlayerPrefs.DeleteAll();
        Launch("French");
        Assert.Contains("PlayButton \"Play\"", Shown());
    }
}

public class JobTests : GameTest
{
    [Fact]
    public void MainMenuPlaysHighestLevelOpensLevelsAndSettingsAndBuysNoAds()
    {
        PlayLevel(2);
        Assert.Equal(2, Game.currentLevel.Value);
        Assert.DoesNotContain("MainMenu", Shown());
        // Pausing returns to the main menu, which then opens the level selector and settings.
        Tap("Hud/PauseButton");
        Tap("MainMenu/LevelsButton");
        Assert.Contains("screen GameCanvas/LevelSelector", Shown());
        Tap("LevelSelector/BackButton");
        Tap("MainMenu/SettingsButton");
        Assert.Contains("screen GameCanvas/SettingsScreen", Shown());
        Tap("SettingsScreen/BackButton");
        // The store stub declines the purchase, so ads stay on.
        Tap("MainMenu/NoAdsButton");
        Assert.Contains("[store] purchase noads failed", Printed);
        Assert.Contains("[log] [INFO] IapService: Purchase failed: noads - PaymentDeclined", Printed);
        Assert.False(C.app.areAdsDisabled);
    }

    [Fact]
    public void LevelSelectorLocksAndStarsAndStartsUnlockedLevels()
    {
        // HighestLevel 2 is index 2. Items are numbered from 1, so item #2 (index 1) has a star,
        // item #3 (index 2) is open without a star, and item #4 is locked.
        PlayerPrefs.SetInt("HighestLevel", 2);
        Tap("MainMenu/LevelsButton");
        var shown = Shown();
        Assert.Contains("LevelItem#2 \"2\" star\n", shown);
        Assert.Contains("LevelItem#3 \"3\"\n", shown);
        Assert.Contains("LevelItem#4 \"4\" locked\n", shown);
        // Tapping a locked item starts nothing. Tapping item #2 starts index 1.
        Tap("LevelSelector/ScrollView/Content/LevelItem#4");
        Assert.False(Game.hasCurrentLevel);
        Tap("LevelSelector/ScrollView/Content/LevelItem#2");
        Assert.Equal(1, Game.currentLevel.Value);
        Assert.DoesNotContain("LevelSelector", Shown());
    }

    [Fact]
    public void StartLevelBuildsBoardShapesHintCameraAndLabel()
    {
        PlayLevel(1);
        // Index 1 has 12 board tiles. A one-tile shape sits at 22, and a two-tile shape covers 01
        // and 11.
        Assert.Equal(12, Game.levelShape.Tiles.Count);
        Assert.Equal("22", Tiles(ShapeAt(2, 2)));
        Assert.Equal("01 11", Tiles(ShapeAt(0, 1)));
        var hint = Game.levelShapeEntity.hint.Value;
        // x*10+y turns tile (3,1) into 31, so this hint lists tiles 21, 31 and 32 for the shape at
        // 22.
        Assert.Equal(new[] { 21, 31, 32 }, hint[ShapeAt(2, 2).shapeColor.Value].Select(t => t.x * 10 + t.y).OrderBy(t => t));
        Assert.Equal(6, hint[ShapeAt(0, 1).shapeColor.Value].Count);
        var camera = C.app.mainCamera.Value.transform.position;
        // Vector3Comparer accepts a distance under 0.01.
        Assert.Equal(new Vector3(1.5f, 1.25f, -7.98f), camera, new Vector3Comparer());
        // The label counts from 1, so index 1 shows "Level 2".
        Assert.Contains("text \"Level 2\"", Shown());
    }

    [Fact]
    public void FoldBySwipeOnShapeOrAnywhereOnceSelected()
    {
        PlayLevel(1);
        var red = ShapeAt(2, 2);
        // An upward fold from 22 is animated by a "Fold" object but does not succeed, so the shape
        // still covers only 22 a second later.
        Program.Swipe(2, 2, "up");
        Wait(0.1f);
        Assert.False(red.folded.Success);
        Assert.Contains(Object.FindObjectsOfType<Transform>(), t => t.name == "Fold");
        Wait(1);
        Assert.Equal("22", Tiles(red));
        Moves("22r");
        Assert.Equal("22 32", Tiles(red));
        // Swiping at 31, which the red shape does not cover, still folds it because it is
        // selected: it grows to 21 22 31 32 and is complete.
        Moves("31d");
        Assert.Equal("21 22 31 32", Tiles(red));
        Assert.True(red.isShapeComplete);
        Assert.False(ShapeAt(0, 1).isShapeComplete);
        Tap("Hud/RestartButton");
        // After a restart, these two moves complete the green shape at 01.
        Moves("01d 22l");
        Assert.True(ShapeAt(0, 1).isShapeComplete);
    }

    [Fact]
    public void TutorialFoldsOnlyItsStepsThenIsSaved()
    {
        // Without TutorialComplete, Play starts the tutorial. 03d is not one of its steps, so the
        // tile at 03 does not change.
        Tap("MainMenu/PlayButton");
        Assert.True(Game.isTutorial);
        Moves("03d");
        Assert.Equal("03", Tiles(ShapeAt(0, 3)));
        Moves(L1);
        Assert.False(Game.isTutorial);
        Assert.Equal(1, PlayerPrefs.GetInt("TutorialComplete"));
    }

    [Fact]
    public void LevelCompleteCelebratesThenContinueShowsAdAndNextLevel()
    {
        Tap("MainMenu/PlayButton");
        Moves(L1);
        // Completion shows after 2 seconds. After 4 more, Continue shows an interstitial, saves
        // HighestLevel 1 and starts "Level 2".
        Wait(2);
        Assert.True(Game.isLevelComplete);
        foreach (var line in new[] { "[firebase] level_complete {level: 0}", "play LevelCompleteInitial", "play LevelComplete ", "[particles] ConfettiLeft play" })
            Assert.Contains(line, Printed);
        Wait(4);
        Assert.DoesNotContain("SkipButton", Shown());
        Tap("LevelCompletePopup/Panel/ContinueButton");
        Assert.Contains("interstitial-unit shown (Continue)", Printed);
        Assert.Equal(1, PlayerPrefs.GetInt("HighestLevel"));
        var shown = Shown();
        Assert.Contains("text \"Level 2\"", shown);
        Assert.DoesNotContain("LevelCompletePopup", shown);
        Assert.DoesNotContain("SkipButton", shown);
    }

    [Fact]
    public void AllLevelsCompleteThenContinueStartsLevelOne()
    {
        // L4 finishes index 3, the last level, so the all-complete popup shows. Its Continue
        // button goes back to index 0.
        PlayLevel(3);
        Moves(L4);
        Wait(2);
        Assert.Contains("screen GameCanvas/AllLevelsCompletePopup", Shown());
        Assert.Contains("[firebase] Completed_all_levels", Printed);
        Tap("AllLevelsCompletePopup/Panel/ContinueButton");
        Assert.Equal(0, Game.currentLevel.Value);
        Assert.False(Game.isLevelComplete);
        Assert.DoesNotContain("AllLevelsCompletePopup", Shown());
    }

    [Fact]
    public void RestartShowsAdAndRestartsWithSameColours()
    {
        PlayLevel(1);
        Moves("22r");
        int red = ShapeAt(2, 2).shapeColor.Value, green = ShapeAt(0, 1).shapeColor.Value;
        // Three restarts each return the red shape to 22 and keep both colours. The checks after
        // the loop need the ad and retry event to appear only at least once.
        for (var i = 0; i < 3; i++)
        {
            Tap("Hud/RestartButton");
            Assert.Equal("22", Tiles(ShapeAt(2, 2)));
            Assert.Equal(red, ShapeAt(2, 2).shapeColor.Value);
            Assert.Equal(green, ShapeAt(0, 1).shapeColor.Value);
        }

        Assert.Contains("interstitial-unit shown (RestartLevel)", Printed);
        Assert.Contains("[firebase] retry_level {level: 1}", Printed);
    }

    [Fact]
    public void SkipAppearsAfterTenSecondsExceptOnLastLevel()
    {
        PlayLevel(1);
        // The skip button is absent after 8 seconds and present after 10. Using it shows a
        // rewarded ad and moves to index 2.
        Wait(8);
        Assert.DoesNotContain("SkipButton", Shown());
        Wait(2);
        Assert.Contains("SkipButton", Shown());
        Tap("Hud/Skip/SkipButton");
        Assert.Contains("rewarded-unit shown (SkipLevel)", Printed);
        Assert.Contains("[firebase] skip_level {level: 1}", Printed);
        Assert.Equal(2, Game.currentLevel.Value);
        // After a relaunch, index 2 is solved with L3, and Continue opens index 3, the last level.
        // No skip button shows there even after 11 seconds.
        Launch();
        PlayLevel(2);
        Moves(L3);
        Wait(2);
        Tap("LevelCompletePopup/Panel/ContinueButton");
        Wait(11);
        Assert.DoesNotContain("SkipButton", Shown());
    }

    [Fact]
    public void HintShowsAdSavesAndRestartsWithHintTilesUntilSolved()
    {
        PlayLevel(1);
        Moves("22r");
        // The hint shows a rewarded ad, saves the flag for index 1 and restarts the level: 22 is
        // back, with 9 hint tiles, 3 for red and 6 for green.
        Tap("Hud/Hint/HintButton");
        Assert.Contains("rewarded-unit shown", Printed);
        Assert.Equal(1, PlayerPrefs.GetInt("ActiveHintForLevel_1"));
        Assert.Equal("22", Tiles(ShapeAt(2, 2)));
        Assert.Equal(9, Object.FindObjectsOfType<HintTileView>().Length);
        Assert.DoesNotContain("HintButton", Shown());
        // Solving the level clears the saved hint flag back to 0.
        Moves(L2);
        Assert.True(Game.isLevelComplete);
        Assert.Equal(0, PlayerPrefs.GetInt("ActiveHintForLevel_1"));
    }

    [Fact]
    public void PauseShowsMenuOverLevelAndPlayResumes()
    {
        PlayLevel(1);
        Moves("22r");
        Tap("Hud/PauseButton");
        Assert.Contains("screen GameCanvas/MainMenu", Shown());
        Tap("MainMenu/PlayButton");
        Assert.DoesNotContain("MainMenu", Shown());
        Assert.Equal(1, Game.currentLevel.Value);
        // Resuming after a pause keeps the moves already made.
        Assert.Equal("22 32", Tiles(ShapeAt(2, 2)));
    }

    [Fact]
    public void SettingsSwitchSoundAndVibrationRateAndBack()
    {
        Tap("MainMenu/SettingsButton");
        var shown = Shown();
        Assert.Contains("SoundButton \"Sound\" [on]", shown);
        // The defaults are sound on and vibration off, and there is no GDPR button.
        Assert.Contains("VibrationButton \"Vibration\" [off]", shown);
        Assert.DoesNotContain("GdprButton", shown);
        var sound = Object.FindObjectsOfType<UiButton>().Single(b => b.name == "SoundButton");
        // Disabling the UiElement two parents above the sound button gives it the theme's disabled
        // colour; enabling it brings back the up colour.
        var canvas = sound.transform.parent.parent.GetComponent<UiElement>();
        canvas.IsEnabled = false;
        Assert.Equal(C.config.theme.Button.DisabledColor, sound.Image.Color);
        canvas.IsEnabled = true;
        Assert.Equal(C.config.theme.Button.UpColor, sound.Image.Color);
        Tap("SettingsScreen/SoundButton");
        Tap("SettingsScreen/VibrationButton");
        Tap("SettingsScreen/RateButton");
        // The rate link is built from Application.identifier.
        Assert.Contains("[url] market://details?id=com.DefaultCompany.Game", Printed);
        shown = Shown();
        Assert.Contains("SoundButton \"Sound\" [off]", shown);
        Assert.Contains("VibrationButton \"Vibration\" [on]", shown);
        Assert.True(C.audio.isMuted && C.app.isVibrationEnabled);
        var sounds = Count("[audio]");
        Tap("SettingsScreen/BackButton");
        PlayLevel(1);
        Moves("22r");
        // While muted, playing adds no "[audio]" lines.
        Assert.Equal(sounds, Count("[audio]"));
        Assert.DoesNotContain("SettingsScreen", Shown());
        // Marking the user as affected by GDPR makes the settings screen show its button.
        C.app.isUserAffectedByGdpr = true;
        Tap("Hud/PauseButton");
        Tap("MainMenu/SettingsButton");
        Assert.Contains("GdprButton", Shown());
        Tap("SettingsScreen/SoundButton");
        Assert.Contains("SoundButton \"Sound\" [on]", Shown());
        Tap("SettingsScreen/BackButton");
        // After unmuting, new "[audio]" lines appear again.
        Assert.True(Count("[audio]") > sounds);
    }

    [Fact]
    public void AdsRunUntilARestoredNoAdsTurnsThemOff()
    {
        Assert.Contains("[ads] banner banner-unit shown", Printed);
        Tap("MainMenu/SettingsButton");
        Tap("SettingsScreen/RestorePurchasesButton");
        // A restore with nothing owned leaves ads on. Once the no-ads product is marked owned, a
        // restore turns ads off and removes the banner.
        Assert.Contains("[store] restore: nothing owned", Printed);
        Assert.False(C.app.areAdsDisabled);
        UnityEngine.Purchasing.StoreController.MarkOwned(NoAdsIapProduct.ProductId);
        Tap("SettingsScreen/RestorePurchasesButton");
        Assert.True(C.app.areAdsDisabled);
        Assert.Contains("[ads] banner banner-unit destroyed", Printed);
        Tap("SettingsScreen/BackButton");
        PlayLevel(1);
        Moves("22r");
        Tap("Hud/RestartButton");
        Assert.Equal("22", Tiles(ShapeAt(2, 2)));
        // With ads off, a restart shows no interstitial, but a hint still shows a rewarded ad.
        Assert.DoesNotContain("interstitial-unit shown", Printed);
        Tap("Hud/Hint/HintButton");
        Assert.Contains("rewarded-unit shown", Printed);
    }

    [Fact]
    public void TrackedEventsReachEveryTrackerFacebookAndFirebaseOnlyWithConsent()
    {
        Assert.Contains("[facebook] session_start", Printed);
        Assert.Contains("[firebase] session_start", Printed);
        PlayLevel(1);
        // TrackingService.Instance is reached through a static member, so the finally block
        // restores consent even when an assertion fails.
        try
        {
            TrackingService.Instance.SetGdprConsent(false);
            Tap("Hud/RestartButton");
            // Without consent, DebugTracker still logs the retry, but Facebook and Firebase get
            // nothing.
            Assert.Contains("DebugTracker: TrackRetry : 1", Printed);
            Assert.DoesNotContain("[facebook] retry_level", Printed);
            Assert.DoesNotContain("[firebase] retry_level", Printed);
        }
        finally
        {
            TrackingService.Instance.SetGdprConsent(true);
        }

        Tap("Hud/RestartButton");
        Assert.Contains("[facebook] retry_level {level: 1}", Printed);
        Assert.Contains("[firebase] retry_level {level: 1}", Printed);
    }

    [Fact]
    public void LoggingGoesThroughFablToTheDebugLogOnce()
    {
        // Launch resets the fabl appenders, so each message should reach the debug log exactly
        // once.
        Assert.Equal(1, Count("[log] [DEBUG] DebugTracker: TrackSessionStart\n"));
    }

    [Fact]
    public void ProgressTutorialAndHintsPersistAcrossLaunches()
    {
        Tap("MainMenu/PlayButton");
        Moves(L1);
        Wait(2);
        Tap("LevelCompletePopup/Panel/ContinueButton");
        // Here the tutorial level is finished, Continue opens index 1 and a hint is taken before
        // the relaunch.
        Tap("Hud/Hint/HintButton");
        Launch();
        Assert.Equal(1, PlayerPrefs.GetInt("ActiveHintForLevel_1"));
        Tap("MainMenu/LevelsButton");
        var shown = Shown();
        // After the relaunch, item #1 has a star, #2 is open and #3 is locked. Replaying index 0
        // from the list does not start the tutorial.
        Assert.Contains("LevelItem#1 \"1\" star\n", shown);
        Assert.Contains("LevelItem#2 \"2\"\n", shown);
        Assert.Contains("LevelItem#3 \"3\" locked\n", shown);
        Tap("LevelSelector/ScrollView/Content/LevelItem#1");
        Assert.False(Game.isTutorial);
        Launch();
        // After another relaunch, Play resumes at index 1.
        Tap("MainMenu/PlayButton");
        Assert.Equal(1, Game.currentLevel.Value);
    }

    [Fact]
    public void SpriteToArrayTestFramesTheCube()
    {
        var camera = new GameObject("Camera").AddComponent<Camera>();
        var cube = new GameObject("Cube").transform;
        var framing = new GameObject("Test").AddComponent<SpriteToArrayTest>();
        SetFields(framing, ("_camera", camera), ("_cube", cube));
        cube.localScale = new Vector3(2, 4, 1);
        Wait(0.01f);
        // A 2×4 cube puts the camera at z = -2/tan 25° ≈ -4.29.
        Assert.Equal(new Vector3(0, 0, -2f / Mathf.Tan(25 * Mathf.Deg2Rad)), camera.transform.position, new Vector3Comparer());
        cube.localScale = new Vector3(8, 1, 1);
        Wait(0.01f);
        // An 8×1 cube puts it at z = -4/(tan 25° × 9/16) ≈ -15.25. Each distance uses half of the
        // cube side that limits the framing.
        Assert.Equal(new Vector3(0, 0, -4f / (Mathf.Tan(25 * Mathf.Deg2Rad) * 9 / 16)), camera.transform.position, new Vector3Comparer());
    }
}

public class Vector3Comparer : System.Collections.Generic.IEqualityComparer<Vector3>
{
    /// <summary>
    /// Two vectors count as equal when they are less than 0.01 apart.
    /// </summary>
    public bool Equals(Vector3 a, Vector3 b) => (a - b).magnitude < 0.01f;
    /// <summary>
    /// A constant hash keeps vectors that compare equal within the tolerance from hashing
    /// differently.
    /// </summary>
    public int GetHashCode(Vector3 v) => 0;
}
