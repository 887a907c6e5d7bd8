/*
 * Holds the shop items bought with real money and indexes them by store product id. Init must run
 * before either lookup. It casts each item's price currency to InAppCurrency, so an item priced in
 * any other currency throws there, and a repeated product id keeps the later item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Common {
     [Serializable]
    public class InAppDefinition {
        [Tooltip("User friendly name - for inspectors")]
        public string name;

        [Tooltip("Editor only helper")]
        public int suggestedPrice;
        
        [Tooltip("Product id for this InApp purchase")]
        public string productId;

        [Tooltip("Consumable products can be purchased many times (coin sacks); Non-consumables are bought once (remove ads)")]
        public bool isConsumable;
    }

    [CreateAssetMenu(menuName = "Config/In App Config")]
    public class InAppConfig : ScriptableObject {
        public List<Purchases.ShopItem> inAppConfig = new List<Purchases.ShopItem>();
        /// <summary>
        /// Built by Init and not serialized, so it starts empty on each load.
        /// </summary>
        Dictionary<string, Purchases.ShopItem> _inAppConfigMap = new Dictionary<string, Purchases.ShopItem>();

        public void Init() {
            foreach(Purchases.ShopItem item in inAppConfig) {
                string id = ((Purchases.InAppCurrency)item.price.currency).definition.productId;
                _inAppConfigMap[id] = item;
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an id that Init did not map.
        /// </summary>
        public Purchases.InAppCurrency GetCurrencyById(string productId) {
            var product = (Purchases.InAppCurrency)_inAppConfigMap[productId].price.currency;
            return product;
        }

        public Purchases.ShopItem GetItemById(string productId) {
            return _inAppConfigMap[productId];
        }
    }
}
