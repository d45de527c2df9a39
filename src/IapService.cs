using DesperateDevs.Logging;
using UnityEngine.Purchasing;

/// <summary>
/// Created on first access. Buys and restores products through the store; a product bought or
/// found owned is activated, and a failed purchase changes nothing.
/// </summary>
public class IapService
{
    #region Singelton

    private static IapService _instance;

    public static IapService Instance
    {
        get { return _instance ?? (_instance = new IapService()); }
    }

    #endregion

    private readonly Logger _logger = fabl.GetLogger(typeof(IapService).FullName);

    /// <summary>
    /// Every product the game sells; a restore activates the owned ones.
    /// </summary>
    private readonly IIapProduct[] _products = {new NoAdsIapProduct()};

    public void Buy(IIapProduct product)
    {
        StoreController.InitiatePurchase(product.Id,
            productId => product.Activate(),
            (productId, reason) => _logger.Info("Purchase failed: " + productId + " - " + reason));
    }

    public void RestorePurchases()
    {
        StoreController.RestoreTransactions(productId =>
        {
            foreach (var product in _products)
            {
                if (product.Id == productId)
                {
                    product.Activate();
                }
            }
        });
    }
}
