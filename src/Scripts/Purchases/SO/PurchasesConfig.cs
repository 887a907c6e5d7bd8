/*
 * Root purchases asset that binds its sub-configs into a Zenject container and queues each shop
 * item asset for injection.
 */
using System.Collections.Generic;
using Zalvevex.Purchases.UI;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Purchases Config")]
    public class PurchasesConfig : ScriptableObject
    {
        public PermanentShopItemsConfig permanentShopItemsConfig;
        public CurrencyShopItemsConfig currencyShopItemsConfig;
        public List<Currency> currencies;
        public List<ShopItem> shopItems;
        public PrefabToShopItemMap prefabToShopItemMap;

        public void BindConfigs(DiContainer container)
        {
            container.BindInstance(permanentShopItemsConfig);
            container.BindInstance(prefabToShopItemMap);
            foreach (ShopItem item in shopItems)
            {
                // Queuing lets Zenject fill each item's [Inject] fields, which their availability
                // and naming methods depend on.
                container.QueueForInject(item);
            }

            // Currency shop items are queued separately because they live in
            // currencyShopItemsConfig, not in shopItems.
            container.BindInstance(currencyShopItemsConfig);
            foreach (CurrencyShopItem item in currencyShopItemsConfig.items)
            {
                container.QueueForInject(item);
            }
        }
    }
}
