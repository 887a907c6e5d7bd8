/*
 * Basic pickup config granting CurrencyAmount coins, scaled by the coins multiplier.
 */
using UnityEngine;

namespace Zalvevex.Effect.Pickup
{
    [CreateAssetMenu(menuName = "Pickup/Coin")]
    public class CoinPickup : BasicPickup
    {
        public int CurrencyAmount;
    }
}
