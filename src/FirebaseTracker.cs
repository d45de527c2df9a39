/*
 * Logs the same game, ad and session events straight to Firebase Analytics, with no consent check
 * in this class. Consent is passed to Firebase as the collection-enabled switch, so Firebase
 * decides whether events are recorded. Ad shows and clicks each log a standard view_item event
 * carrying trigger, content type, USD currency and a value, followed by an AdImpression or AdClick
 * event with the ad type.
 */
using DesperateDevs.Logging;
using Firebase.Analytics;

public class FirebaseTracker : ITracker
{
    private readonly Logger _logger = fabl.GetLogger(typeof(FirebaseTracker).FullName);

    public void TrackCompleteAllLevels()
    {
        FirebaseAnalytics.LogEvent("Completed_all_levels");
    }

    public void TrackLevelComplete(int level)
    {
        // The level goes as an int parameter, whereas the Facebook tracker sends it as a string.
        FirebaseAnalytics.LogEvent("level_complete", "level", level);
    }

    public void TrackRetry(int level)
    {
        FirebaseAnalytics.LogEvent("retry_level", "level", level);
    }

    public void TrackSkip(int level)
    {
        FirebaseAnalytics.LogEvent("skip_level", "level", level);
    }

    public void TrackInterstitials10()
    {
        // The interstitial milestones log plain named events with no parameters.
        FirebaseAnalytics.LogEvent("10_inters");
    }

    public void TrackInterstitial25()
    {
        FirebaseAnalytics.LogEvent("25_inters");
    }

    public void TrackInterstitials100()
    {
        FirebaseAnalytics.LogEvent("100_inters");
    }

    public void TrackInterstitialShow(string trigger, int total)
    {
        // The trigger goes under the content parameter and "inters" under content type; 0.01 is
        // the value counted for one interstitial view, against 0.1 for a click and 0.02 for a
        // rewarded view.
        Parameter[] adParameters = {
            new Parameter(FirebaseAnalytics.ParameterContent, trigger),
            new Parameter(FirebaseAnalytics.ParameterContentType, "inters"), 
            new Parameter(FirebaseAnalytics.ParameterCurrency, "USD"),
            new Parameter(FirebaseAnalytics.ParameterValue, 0.01f), 
        };
        FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventViewItem, adParameters);
        // A second, custom-named event records the impression by ad type alone.
        FirebaseAnalytics.LogEvent("AdImpression", "ad_type", "inters");
    }

    public void TrackInterstitialClick(string trigger)
    {
        Parameter[] adParameters = {
            new Parameter(FirebaseAnalytics.ParameterContent, trigger),
            new Parameter(FirebaseAnalytics.ParameterContentType, "interclick"), 
            new Parameter(FirebaseAnalytics.ParameterCurrency, "USD"),
            new Parameter(FirebaseAnalytics.ParameterValue, 0.1f), 
        };
        
        FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventViewItem, adParameters);
        FirebaseAnalytics.LogEvent("AdClick", "ad_type", "inters");
    }

    public void TrackInterstitialFail(string trigger)
    {
        // Here the trigger is stored under the content type parameter, not under content as in the
        // show and click events.
        FirebaseAnalytics.LogEvent("interstitial_fail", FirebaseAnalytics.ParameterContentType, trigger);
    }

    public void TrackRewardedVideoShow(string trigger)
    {
        Parameter[] adParameters = {
            new Parameter(FirebaseAnalytics.ParameterContent, trigger),
            new Parameter(FirebaseAnalytics.ParameterContentType, "rewarded_video"), 
            new Parameter(FirebaseAnalytics.ParameterCurrency, "USD"),
            new Parameter(FirebaseAnalytics.ParameterValue, 0.02f), 
        };
        FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventViewItem, adParameters);
        FirebaseAnalytics.LogEvent("AdImpression", "ad_type", "rewarded_video");
    }

    /// <summary>
    /// Sends no event, so a completed rewarded video is not recorded.
    /// </summary>
    public void TrackRewardedVideoComplete(string trigger)
    {
    }

    public void TrackRewardedVideoClick(string trigger)
    {
        Parameter[] adParameters = {
            new Parameter(FirebaseAnalytics.ParameterContent, trigger),
            new Parameter(FirebaseAnalytics.ParameterContentType, "rewarded_video_click"), 
            new Parameter(FirebaseAnalytics.ParameterCurrency, "USD"),
            new Parameter(FirebaseAnalytics.ParameterValue, 0.1f), 
        };
        FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventViewItem, adParameters);
        FirebaseAnalytics.LogEvent("AdClick", "ad_type", "rewarded_video");
    }

    public void TrackRewardedVideoFail(string trigger)
    {
        FirebaseAnalytics.LogEvent("rewarded_video_fail", FirebaseAnalytics.ParameterContentType, trigger);
    }

    public void SetGdprConsent(bool consent)
    {
        // Turns Firebase collection on or off for every later event; this method logs no event
        // itself.
        FirebaseAnalytics.SetAnalyticsCollectionEnabled(consent);
    }

    public void TrackSessionStart()
    {
        FirebaseAnalytics.LogEvent("session_start");
    }

    public void TrackSessionEnd(int duration)
    {
        // Session length is sent as an int parameter named duration.
        FirebaseAnalytics.LogEvent("session_end", "duration", duration);
    }
}
