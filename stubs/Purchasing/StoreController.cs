// Plain stand-in for Unity IAP (UnityEngine.Purchasing); not the real SDK: no store or payment is reached.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }

    /// <summary>
    /// The store. It answers unpaid: every purchase fails and nothing is owned, unless a test marks
    /// a product id owned with MarkOwned. A restore reports each owned product.
    /// </summary>
    public static class StoreController
    {
        private static readonly HashSet<string> _owned = new HashSet<string>();

        /// <summary>
        /// Test hook: the store owns this product from now on.
        /// </summary>
        public static void MarkOwned(string productId)
        {
            _owned.Add(productId);
        }

        public static void InitiatePurchase(string productId, Action<string> onPurchased, Action<string, string> onPurchaseFailed)
        {
            Console.WriteLine("[store] purchase " + productId + " failed: payment declined");
            onPurchaseFailed(productId, "PaymentDeclined");
        }

        public static void RestoreTransactions(Action<string> onRestored)
        {
            Console.WriteLine("[store] restore: " + (_owned.Count == 0 ? "nothing owned" : string.Join(", ", _owned) + " owned"));
            foreach (var productId in new List<string>(_owned))
            {
                onRestored(productId);
            }
        }
    }
}
