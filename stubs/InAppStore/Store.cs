// Stand-in for a mobile in-app store: ready on the next frame, lists each product at the price it is given, answers every purchase unpaid unless a test has called Pay for it.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace InAppStore
{
    public interface IStoreListener
    {
        void OnStoreReady();
        void OnPurchaseSucceeded(string productId, string receipt);
        void OnPurchaseFailed(string productId);
    }

    public class Product
    {
        public string id;
        public decimal price;
        public bool consumable;

        /// <summary>
        /// CurrencyCode is fixed to USD here and PriceString always shows a dollar sign with two
        /// decimals, while a real store reports the currency and formatted price of the player's
        /// storefront.
        /// </summary>
        public string CurrencyCode
        {
            get { return "USD"; }
        }

        public string PriceString
        {
            get { return "$" + price.ToString("0.00", CultureInfo.InvariantCulture); }
        }
    }

    public static class Store
    {
        private static readonly Dictionary<string, Product> products = new Dictionary<string, Product>();
        private static readonly HashSet<string> paid = new HashSet<string>();
        private static readonly HashSet<string> owned = new HashSet<string>();
        private static IStoreListener listener;
        private static bool ready;

        // Each start is a fresh device account: nothing is paid or owned yet.
        public static void Initialize(IStoreListener storeListener, IEnumerable<Product> catalog)
        {
            listener = storeListener;
            ready = false;
            products.Clear();
            paid.Clear();
            owned.Clear();
            foreach (Product product in catalog)
            {
                products[product.id] = product;
            }
            Engine.Updating -= BecomeReady;
            Engine.Updating += BecomeReady;
        }

        private static void BecomeReady()
        {
            Engine.Updating -= BecomeReady;
            ready = true;
            listener.OnStoreReady();
        }

        public static Product GetProduct(string productId)
        {
            return ready && products.TryGetValue(productId, out Product product) ? product : null;
        }

        public static bool IsOwned(string productId)
        {
            return owned.Contains(productId);
        }

        public static void Purchase(string productId)
        {
            Console.WriteLine("[InAppStore] purchase " + productId);
            if (ready && paid.Remove(productId))
            {
                if (!products[productId].consumable)
                {
                    owned.Add(productId);
                }
                listener.OnPurchaseSucceeded(productId, "receipt-" + productId);
            }
            else
            {
                listener.OnPurchaseFailed(productId);
            }
        }

        public static void RestorePurchases()
        {
            Console.WriteLine("[InAppStore] restore purchases");
            foreach (string productId in owned)
            {
                listener.OnPurchaseSucceeded(productId, "restored-" + productId);
            }
        }

        // A test's own call: the next purchase of this product is paid.
        public static void Pay(string productId)
        {
            paid.Add(productId);
        }
    }
}
