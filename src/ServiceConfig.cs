using UnityEngine;

/// <summary>
/// Service asset; each id is a serialized field read through its IServiceConfig property.
/// </summary>
public class ServiceConfig : ScriptableObject, IServiceConfig
{
    [SerializeField] private string _androidBannerAdUnitId;
    [SerializeField] private string _androidInterstitialAdUnitId;
    [SerializeField] private string _androidRewardedAdUnitId;

    public string AndroidBannerAdUnitId => _androidBannerAdUnitId;
    public string AndroidInterstitialAdUnitId => _androidInterstitialAdUnitId;
    public string AndroidRewardedAdUnitId => _androidRewardedAdUnitId;
}
