using System;
using UnityEngine;

/// <summary>
/// Created on first access, which starts the ads SDK and loads the first interstitial and rewarded
/// ad. Every shown ad is replaced by a fresh load. Ad unit ids come from the service config.
/// </summary>
public class AdService
{
    #region Singelton

    private static AdService _instance;

    public static AdService Instance
    {
        get { return _instance ?? (_instance = new AdService()); }
    }

    #endregion

    private const string _interstitialCountKey = "InterstitialCount";

    private static IServiceConfig Config => Contexts.sharedInstance.config.service;
    private static bool AreAdsDisabled => Contexts.sharedInstance.app.areAdsDisabled;
    private static TrackingService Tracking => TrackingService.Instance;

    private string _interstitialTrigger;
    private Action _onInterstitialClosed;
    private string _rewardedTrigger;
    private bool _isRewarded;
    private Action<bool> _onRewardedResult;

    private AdService()
    {
        MaxSdk.OnInterstitialDisplayedEvent += OnInterstitialDisplayed;
        MaxSdk.OnInterstitialClickedEvent += _ => Tracking.TrackInterstitialClick(_interstitialTrigger);
        MaxSdk.OnInterstitialHiddenEvent += OnInterstitialHidden;
        MaxSdk.OnRewardedAdDisplayedEvent += _ => Tracking.TrackRewardedVideoShow(_rewardedTrigger);
        MaxSdk.OnRewardedAdClickedEvent += _ => Tracking.TrackRewardedVideoClick(_rewardedTrigger);
        MaxSdk.OnRewardedAdReceivedRewardEvent += OnRewardedAdReceivedReward;
        MaxSdk.OnRewardedAdHiddenEvent += OnRewardedAdHidden;

        MaxSdk.InitializeSdk();
        MaxSdk.LoadInterstitial(Config.InterstitialAdUnitId());
        MaxSdk.LoadRewardedAd(Config.RewardedAdUnitId());
    }

    /// <summary>
    /// onClosed runs once the ad is closed, or at once when ads are disabled or no ad is ready, so
    /// the game always goes on. trigger names the placement in tracking.
    /// </summary>
    public void ShowInterstitial(string trigger, Action onClosed)
    {
        if (AreAdsDisabled)
        {
            onClosed?.Invoke();
            return;
        }

        var adUnitId = Config.InterstitialAdUnitId();
        if (!MaxSdk.IsInterstitialReady(adUnitId))
        {
            Tracking.TrackInterstitialFail(trigger);
            MaxSdk.LoadInterstitial(adUnitId);
            onClosed?.Invoke();
            return;
        }

        _interstitialTrigger = trigger;
        _onInterstitialClosed = onClosed;
        MaxSdk.ShowInterstitial(adUnitId, trigger);
    }

    /// <summary>
    /// Shown even when ads are disabled: the player asks for it and it grants a reward. onResult
    /// gets whether the reward was earned; onFailed runs instead when no ad is ready.
    /// </summary>
    public void ShowRewardedVideo(string trigger, Action<bool> onResult, Action onFailed)
    {
        var adUnitId = Config.RewardedAdUnitId();
        if (!MaxSdk.IsRewardedAdReady(adUnitId))
        {
            Tracking.TrackRewardedVideoFail(trigger);
            MaxSdk.LoadRewardedAd(adUnitId);
            onFailed?.Invoke();
            return;
        }

        _rewardedTrigger = trigger;
        _isRewarded = false;
        _onRewardedResult = onResult;
        MaxSdk.ShowRewardedAd(adUnitId, trigger);
    }

    public void ShowBanner()
    {
        if (AreAdsDisabled)
        {
            return;
        }

        var adUnitId = Config.BannerAdUnitId();
        MaxSdk.CreateBanner(adUnitId);
        MaxSdk.ShowBanner(adUnitId);
    }

    public void DestroyBanner()
    {
        MaxSdk.DestroyBanner(Config.BannerAdUnitId());
    }

    /// <summary>
    /// The running total is saved, so the 10th, 25th and 100th interstitial count across sessions.
    /// </summary>
    private void OnInterstitialDisplayed(string adUnitId)
    {
        var total = PlayerPrefs.GetInt(_interstitialCountKey, 0) + 1;
        PlayerPrefs.SetInt(_interstitialCountKey, total);

        Tracking.TrackInterstitialShow(_interstitialTrigger, total);
        if (total == 10)
        {
            Tracking.TrackInterstitials10();
        }
        else if (total == 25)
        {
            Tracking.TrackInterstitial25();
        }
        else if (total == 100)
        {
            Tracking.TrackInterstitials100();
        }
    }

    private void OnInterstitialHidden(string adUnitId)
    {
        // Cleared before the call, so a callback that shows the next ad gets its own.
        var onClosed = _onInterstitialClosed;
        _onInterstitialClosed = null;
        MaxSdk.LoadInterstitial(adUnitId);
        onClosed?.Invoke();
    }

    private void OnRewardedAdReceivedReward(string adUnitId)
    {
        _isRewarded = true;
        Tracking.TrackRewardedVideoComplete(_rewardedTrigger);
    }

    private void OnRewardedAdHidden(string adUnitId)
    {
        var onResult = _onRewardedResult;
        _onRewardedResult = null;
        MaxSdk.LoadRewardedAd(adUnitId);
        onResult?.Invoke(_isRewarded);
    }
}
