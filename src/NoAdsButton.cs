using UnityEngine;

public class NoAdsButton : MonoBehaviour
{
    [SerializeField] private UiButton _button;

    private void Awake()
    {
        _button.AddClickListener(_ =>
        {
            BuyNoAds();
        });
    }

    /// <summary>
    /// A successful purchase activates the product, which disables ads; a failed one changes
    /// nothing.
    /// </summary>
    private void BuyNoAds()
    {
        IapService.Instance.Buy(new NoAdsIapProduct());
    }
}
