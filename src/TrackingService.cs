/// <summary>
/// Created on first access. Forwards each event to the debug, Facebook and Firebase trackers, in
/// that order; each tracker decides on its own what consent allows.
/// </summary>
public class TrackingService
{
    #region Singelton

    private static TrackingService _instance;

    public static TrackingService Instance
    {
        // Created on the first read of Instance; every later read returns that same object.
        get { return _instance ?? (_instance = new TrackingService()); }
    }

    #endregion

    /// <summary>
    /// Every call reaches the trackers in this array's order, and all three are created together
    /// with the service.
    /// </summary>
    private readonly ITracker[] _trackers = {new DebugTracker(), new FacebookTracker(), new FirebaseTracker()};

    /// <summary>
    /// Each public method wraps its tracker call in a lambda, so this loop is the one place that
    /// walks the trackers. A tracker that throws stops the trackers after it from being called.
    /// </summary>
    private void Track(System.Action<ITracker> track)
    {
        foreach (var tracker in _trackers)
        {
            track(tracker);
        }
    }

    public void TrackLevelComplete(int level) => Track(t => t.TrackLevelComplete(level));
    /// <summary>
    /// The tracker method carries a different name: TrackCompleteAllLevels.
    /// </summary>
    public void TrackAllLevelsCompleted() => Track(t => t.TrackCompleteAllLevels());
    public void TrackRetryLevel(int level) => Track(t => t.TrackRetry(level));
    public void TrackSkipLevel(int level) => Track(t => t.TrackSkip(level));

    public void TrackInterstitials10() => Track(t => t.TrackInterstitials10());
    public void TrackInterstitial25() => Track(t => t.TrackInterstitial25());
    public void TrackInterstitials100() => Track(t => t.TrackInterstitials100());
    /// <summary>
    /// trigger and total are passed unchanged to every tracker.
    /// </summary>
    public void TrackInterstitialShow(string trigger, int total) => Track(t => t.TrackInterstitialShow(trigger, total));
    public void TrackInterstitialClick(string trigger) => Track(t => t.TrackInterstitialClick(trigger));
    public void TrackInterstitialFail(string trigger) => Track(t => t.TrackInterstitialFail(trigger));

    public void TrackRewardedVideoShow(string trigger) => Track(t => t.TrackRewardedVideoShow(trigger));
    public void TrackRewardedVideoComplete(string trigger) => Track(t => t.TrackRewardedVideoComplete(trigger));
    public void TrackRewardedVideoClick(string trigger) => Track(t => t.TrackRewardedVideoClick(trigger));
    public void TrackRewardedVideoFail(string trigger) => Track(t => t.TrackRewardedVideoFail(trigger));

    /// <summary>
    /// Consent goes through the same loop as events, so each tracker gets the new setting in array
    /// order.
    /// </summary>
    public void SetGdprConsent(bool consent) => Track(t => t.SetGdprConsent(consent));

    public void TrackSessionStart() => Track(t => t.TrackSessionStart());
    public void TrackSessionEnd(int duration) => Track(t => t.TrackSessionEnd(duration));
}
