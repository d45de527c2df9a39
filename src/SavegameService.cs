using UnityEngine;

/// <summary>
/// Created on first access. Every value lives in PlayerPrefs.
/// </summary>
public class SavegameService
{
    #region Singelton

    private static SavegameService _instance;

    public static SavegameService Instance
    {
        get { return _instance ?? (_instance = new SavegameService()); }
    }

    #endregion

    private const string _highestLevelKey = "HighestLevel";
    private const string _tutorialKey = "TutorialComplete";
    private const string _hintKey = "ActiveHintForLevel_";

    public int HighestLevel
    {
        // 0-based index of the highest unlocked level. It defaults to 0 so the first level is
        // open.
        get => PlayerPrefs.GetInt(_highestLevelKey, 0);
        set => PlayerPrefs.SetInt(_highestLevelKey, value);
    }

    public bool TutorialComplete
    {
        // Bools are stored as 0/1 ints.
        get => PlayerPrefs.GetInt(_tutorialKey, 0) != 0;
        set => PlayerPrefs.SetInt(_tutorialKey, value ? 1 : 0);
    }

    /// <summary>
    /// One key per level: level 3 uses "ActiveHintForLevel_3".
    /// </summary>
    public bool IsHintEnable(int level) => PlayerPrefs.GetInt(_hintKey + level, 0) != 0;
    public void SetHintEnable(int level, bool value) => PlayerPrefs.SetInt(_hintKey + level, value ? 1 : 0);
}
