/*
 * Sends game, ad and session events to Facebook app events. Every event goes through Track, which
 * drops it unless consent was given and initializes the SDK on first use. Consent starts false, so
 * SetGdprConsent(true) must be called before anything is sent; events sent earlier are lost, not
 * queued. Interstitial and rewarded shows and clicks each log two events: a content view with a
 * money value, then an AdImpression or AdClick carrying the same value.
 */
using System.Collections.Generic;
using DesperateDevs.Logging;
using Facebook.Unity;

public class FacebookTracker : ITracker
{
    private readonly Logger _logger = fabl.GetLogger(typeof(FacebookTracker).FullName);

    /// <summary>
    /// Starts false, so every Track call is ignored until SetGdprConsent(true) runs.
    /// </summary>
    private bool _consent = false;

    public void TrackCompleteAllLevels()
    {
        Track(() => { FB.LogAppEvent("Completed_all_levels"); });
    }

    public void TrackLevelComplete(int level)
    {
        // The level is sent as a string parameter with no valueToSum, which is passed as null.
        Track(() => { FB.LogAppEvent("level_complete", null, new Dictionary<string, object> {{"level", level.ToString()}}); });
    }

    public void TrackRetry(int level)
    {
        Track(() => { FB.LogAppEvent("retry_level", null, new Dictionary<string, object> {{"level", level.ToString()}}); });
    }

    public void TrackSkip(int level)
    {
        Track(() => { FB.LogAppEvent("skip_level", null, new Dictionary<string, object> {{"level", level.ToString()}}); });
    }

    public void TrackInterstitials10()
    {
        Track(() => { FB.LogAppEvent("fb_mobile_level_achieved", null, new Dictionary<string, object> {{"fb_level", "10_inters"}}); });
    }

    public void TrackInterstitial25()
    {
        Track(() => { FB.LogAppEvent("fb_mobile_achievement_unlocked", null, new Dictionary<string, object> {{"fb_description", "25_inters"}}); });
    }

    public void TrackInterstitials100()
    {
        Track(() => { FB.LogAppEvent("fb_mobile_complete_registration", null, new Dictionary<string, object> {{"fb_description", "100_inters"}}); });
    }

    /// <summary>
    /// total is not used by this tracker; only the trigger reaches the SDK.
    /// </summary>
    public void TrackInterstitialShow(string trigger, int total)
    {
        Track(() =>
        {
            // 0.01f is the valueToSum for one interstitial view; the trigger goes under
            // fb_content_type and "inters" under fb_content_id.
            FB.LogAppEvent("fb_mobile_content_view", 0.01f,
                new Dictionary<string, object> {{"fb_content_type", trigger}, {"fb_content_id", "inters"}, {"fb_currency", "USD"}});
            
        });
        Track(() =>
        {
            FB.LogAppEvent("AdImpression", 0.01f, new Dictionary<string, object> {{"ad_type", "inters"}});
        });
    }

    public void TrackInterstitialClick(string trigger)
    {
        Track(() =>
        {
            FB.LogAppEvent("fb_mobile_content_view", 0.1f,
                new Dictionary<string, object> {{"fb_content_type", trigger}, {"fb_content_id", "interclick"}, {"fb_currency", "USD"}});
        });

        Track(() =>
        {
            FB.LogAppEvent("AdClick", 0.1f, new Dictionary<string, object> {{"ad_type", "inters"}});
        });
    }

    public void TrackInterstitialFail(string trigger)
    {
        Track(() => { FB.LogAppEvent("interstitial_fail"); });
    }

    public void TrackRewardedVideoShow(string trigger)
    {
        Track(() =>
        {
            FB.LogAppEvent("fb_mobile_content_view", 0.02f,
                new Dictionary<string, object> {{"fb_content_type", trigger}, {"fb_content_id", "rewarded_video"}, {"fb_currency", "USD"}});
        });
        
        Track(() =>
        {
            FB.LogAppEvent("AdImpression", 0.02f, new Dictionary<string, object> {{"ad_type", "rewarded_video"}});
        });
    }

    /// <summary>
    /// Sends no event, so a completed rewarded video leaves no Facebook record.
    /// </summary>
    public void TrackRewardedVideoComplete(string trigger)
    {
    }

    public void TrackRewardedVideoClick(string trigger)
    {
        Track(() =>
        {
            // Unlike the interstitial click, only one AdClick event is logged, carrying the
            // trigger alongside the ad type.
            FB.LogAppEvent("AdClick", 0.1f, new Dictionary<string, object> {{"ad_type", "rewarded_video"}, {"fb_content_type", trigger}});
        });
    }

    public void TrackRewardedVideoFail(string trigger)
    {
        Track(() => { FB.LogAppEvent("rewarded_video_fail", null, new Dictionary<string, object> {{"fb_content_type", trigger}}); });
    }

    public void SetGdprConsent(bool consent)
    {
        _consent = consent;
        // Passing null sends no event but, when consent is true and the SDK is not yet
        // initialized, still starts FB.Init; the ?.Invoke calls in Track let the null through
        // safely.
        Track(null);
    }

    /// <summary>
    /// With consent, runs the action at once if the SDK is initialized, otherwise hands it to
    /// FB.Init as its completion callback. Without consent the action is discarded.
    /// </summary>
    private void Track(System.Action trackAction)
    {
        if (_consent)
        {
            if (!FB.IsInitialized)
            {
                FB.Init(() => { trackAction?.Invoke(); });
            }
            else
            {
                trackAction?.Invoke();
            }
        }
    }

    public void TrackSessionStart()
    {
        Track(() => { FB.LogAppEvent("session_start"); });
    }

    public void TrackSessionEnd(int duration)
    {
        // duration is stored as an int, not converted to a string as the level parameters are.
        Track(() => { FB.LogAppEvent("session_end", null, new Dictionary<string, object> {{"duration", duration}}); });
    }
}
