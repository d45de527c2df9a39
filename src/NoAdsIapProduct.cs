/*
 * Non-consumable "noads" purchase. Activating it sets the app-wide ads-disabled flag and removes
 * the banner ad.
 */
using UnityEngine.Purchasing;

public class NoAdsIapProduct : IIapProduct
{
    public static readonly string ProductId = "noads";
    public string Id => ProductId;
    public ProductType Type => ProductType.NonConsumable;

    public void Activate()
    {
        Contexts.sharedInstance.app.areAdsDisabled = true;
        AdService.Instance.DestroyBanner();
    }
}
