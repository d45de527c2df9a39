// Plain stand-in for the AppLovin MAX ads SDK (MaxSdkAndroid); not the real SDK: no network, ads load and show at once.
using System;
using System.Collections.Generic;

/// <summary>
/// Ads load at once and show at once; a shown ad closes at once, and a rewarded ad grants its
/// reward before it closes. Each step prints an "[ads]" line. Set AdsFailToLoad to make every
/// load fail.
/// </summary>
public class MaxSdkAndroid
{
    public static bool AdsFailToLoad;

    // Callback events, as MaxSdkCallbacks names them; each passes the ad unit id. Clicks are
    // never raised here: no one clicks a stand-in ad.
#pragma warning disable CS0067
    public static event Action<string> OnInterstitialDisplayedEvent;
    public static event Action<string> OnInterstitialClickedEvent;
    public static event Action<string> OnInterstitialHiddenEvent;
    public static event Action<string> OnRewardedAdDisplayedEvent;
    public static event Action<string> OnRewardedAdClickedEvent;
    public static event Action<string> OnRewardedAdReceivedRewardEvent;
    public static event Action<string> OnRewardedAdHiddenEvent;
#pragma warning restore CS0067

    // Loaded ads as "kind adUnitId"; showing one uses it up.
    private static readonly HashSet<string> _readyAds = new HashSet<string>();
    private static readonly HashSet<string> _banners = new HashSet<string>();

    public static void InitializeSdk()
    {
        Print("sdk initialized");
    }

    public static void LoadInterstitial(string adUnitId) => Load("interstitial", adUnitId);

    public static bool IsInterstitialReady(string adUnitId) => _readyAds.Contains("interstitial " + adUnitId);

    public static void ShowInterstitial(string adUnitId, string placement = null)
    {
        if (!_readyAds.Remove("interstitial " + adUnitId))
        {
            Print("interstitial " + adUnitId + " not ready");
            return;
        }

        Print("interstitial " + adUnitId + " shown" + (placement != null ? " (" + placement + ")" : ""));
        OnInterstitialDisplayedEvent?.Invoke(adUnitId);
        Print("interstitial " + adUnitId + " closed");
        OnInterstitialHiddenEvent?.Invoke(adUnitId);
    }

    public static void LoadRewardedAd(string adUnitId) => Load("rewarded", adUnitId);

    public static bool IsRewardedAdReady(string adUnitId) => _readyAds.Contains("rewarded " + adUnitId);

    public static void ShowRewardedAd(string adUnitId, string placement = null)
    {
        if (!_readyAds.Remove("rewarded " + adUnitId))
        {
            Print("rewarded " + adUnitId + " not ready");
            return;
        }

        Print("rewarded " + adUnitId + " shown" + (placement != null ? " (" + placement + ")" : ""));
        OnRewardedAdDisplayedEvent?.Invoke(adUnitId);
        Print("rewarded " + adUnitId + " reward granted");
        OnRewardedAdReceivedRewardEvent?.Invoke(adUnitId);
        Print("rewarded " + adUnitId + " closed");
        OnRewardedAdHiddenEvent?.Invoke(adUnitId);
    }

    public static void CreateBanner(string adUnitId)
    {
        if (AdsFailToLoad)
        {
            Print("banner " + adUnitId + " failed to load");
            return;
        }

        _banners.Add(adUnitId);
        Print("banner " + adUnitId + " loaded");
    }

    public static void ShowBanner(string adUnitId)
    {
        if (_banners.Contains(adUnitId))
        {
            Print("banner " + adUnitId + " shown");
        }
    }

    public static void DestroyBanner(string adUnitId)
    {
        if (_banners.Remove(adUnitId))
        {
            Print("banner " + adUnitId + " destroyed");
        }
    }

    private static void Load(string kind, string adUnitId)
    {
        if (AdsFailToLoad)
        {
            Print(kind + " " + adUnitId + " failed to load");
            return;
        }

        _readyAds.Add(kind + " " + adUnitId);
        Print(kind + " " + adUnitId + " loaded");
    }

    private static void Print(string text)
    {
        Console.WriteLine("[ads] " + text);
    }
}
