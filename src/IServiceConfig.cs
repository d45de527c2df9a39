/// <summary>
/// Ids of the outside services; MaxConfigExtension reads the ad unit ids.
/// </summary>
public interface IServiceConfig
{
    string AndroidBannerAdUnitId { get; }
    string AndroidInterstitialAdUnitId { get; }
    string AndroidRewardedAdUnitId { get; }
}
