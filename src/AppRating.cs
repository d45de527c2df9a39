using UnityEngine;

public static class AppRating
{
    /// <summary>
    /// Opens the game's page in the Play Store app, where the player can rate it.
    /// </summary>
    public static void Rate()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);
    }
}
