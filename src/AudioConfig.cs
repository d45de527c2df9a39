using UnityEngine;

/// <summary>
/// Audio asset: the clips the game plays.
/// </summary>
public class AudioConfig : ScriptableObject
{
    /// <summary>
    /// Played when a fold starts.
    /// </summary>
    public AudioClip Sweep;
    /// <summary>
    /// Played when folded tiles land.
    /// </summary>
    public AudioClip Impact;
    /// <summary>
    /// Played with the level complete popup.
    /// </summary>
    public AudioClip LevelComplete;
    /// <summary>
    /// Played as soon as the level is complete.
    /// </summary>
    public AudioClip LevelCompleteInitial;
}
