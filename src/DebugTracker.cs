/*
 * Implements the ITracker calls by writing one debug log line per event, so nothing is sent to an
 * analytics service. Each line starts with the method's own name. Level, interstitial total,
 * consent flag and session duration are appended to their messages, while trigger strings are
 * never logged.
 */
using DesperateDevs.Logging;

public class DebugTracker : ITracker
{
    /// <summary>
    /// The logger is named after the class's full type name, so these lines can be filtered apart
    /// from the other trackers' output.
    /// </summary>
    private readonly Logger _logger = fabl.GetLogger(typeof(DebugTracker).FullName);

    public void TrackCompleteAllLevels()
    {
        _logger.Debug("TrackCompleteAllLevels");
    }

    public void TrackLevelComplete(int level)
    {
        _logger.Debug("TrackLevelComplete : " + level);
    }

    public void TrackRetry(int level)
    {
        _logger.Debug("TrackRetry : " + level);
    }

    public void TrackSkip(int level)
    {
        _logger.Debug("TrackSkip : " + level);
    }

    public void TrackInterstitials10()
    {
        _logger.Debug("TrackInterstitials10");
    }

    public void TrackInterstitial25()
    {
        _logger.Debug("TrackInterstitial25");
    }

    public void TrackInterstitials100()
    {
        _logger.Debug("TrackInterstitials100");
    }

    public void TrackInterstitialShow(string trigger, int total)
    {
        // Only the running total is logged here; the trigger argument is dropped, as in every
        // other trigger-taking method.
        _logger.Debug("TrackInterstitialShow - total: " + total);
    }

    public void TrackInterstitialClick(string trigger)
    {
        _logger.Debug("TrackInterstitialClick");
    }

    public void TrackInterstitialFail(string trigger)
    {
        _logger.Debug("TrackInterstitialFail");
    }

    public void TrackRewardedVideoShow(string trigger)
    {
        _logger.Debug("TrackRewardedVideoShow");
    }

    public void TrackRewardedVideoComplete(string trigger)
    {
        _logger.Debug("TrackRewardedVideoComplete");
    }

    public void TrackRewardedVideoClick(string trigger)
    {
        _logger.Debug("TrackRewardedVideoClick");
    }

    public void TrackRewardedVideoFail(string trigger)
    {
        _logger.Debug("TrackRewardedVideoFail");
    }

    public void SetGdprConsent(bool consent)
    {
        // Bool concatenation prints "True" or "False"; the call only logs and changes no state.
        _logger.Debug("SetGdprConsent - consent: " + consent);
    }

    public void TrackSessionStart()
    {
        _logger.Debug("TrackSessionStart");
    }

    public void TrackSessionEnd(int duration)
    {
        _logger.Debug("TrackSessionEnd - duration: " + duration);
    }
}
