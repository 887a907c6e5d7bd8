/*
 * Asset holding the coins multiplier item and the minimum round coins needed to offer ad doubling.
 */
using Zalvevex.Inventory.PermanentItems;
using UnityEngine;

namespace Zalvevex.Inventory.Currency
{
    [CreateAssetMenu(menuName = "Inventory/Currency/Config")]
    public class CurrencyConfig : ScriptableObject
    {
        public CoinsMultiplierItem coinsMultiplierItem;
        public int minCoinsForAdDouble;
    }
}
