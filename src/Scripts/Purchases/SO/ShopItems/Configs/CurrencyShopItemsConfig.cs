/*
 * Config listing the coin-pack shop items. GetInApps returns the stored list itself, not a copy.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Configs/Currency Shop Items Config")]
    public class CurrencyShopItemsConfig : ShopItemsConfig<CurrencyShopItem>
    {
        public List<CurrencyShopItem> GetInApps()
        {
            return items;
        }
    }
}
