/// <summary>
/// An analytics backend. TrackingService forwards every event to each tracker.
/// </summary>
public interface ITracker
{
    /// <summary>
    /// Level events take the level number. TrackCompleteAllLevels takes none.
    /// </summary>
    void TrackCompleteAllLevels();
    void TrackLevelComplete(int level);
    void TrackRetry(int level);
    void TrackSkip(int level);

    /// <summary>
    /// Fixed count milestones, kept apart from TrackInterstitialShow, which carries the trigger and
    /// a running total.
    /// </summary>
    void TrackInterstitials10();
    void TrackInterstitial25();
    void TrackInterstitials100();
    void TrackInterstitialShow(string trigger, int total);
    void TrackInterstitialClick(string trigger);
    void TrackInterstitialFail(string trigger);

    /// <summary>
    /// Rewarded video events carry only the trigger, with no running total.
    /// </summary>
    void TrackRewardedVideoShow(string trigger);
    void TrackRewardedVideoComplete(string trigger);
    void TrackRewardedVideoClick(string trigger);
    void TrackRewardedVideoFail(string trigger);

    void SetGdprConsent(bool consent);

    void TrackSessionStart();
    void TrackSessionEnd(int duration);
}
