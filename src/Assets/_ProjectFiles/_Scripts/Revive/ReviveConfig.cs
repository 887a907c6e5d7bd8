/*
 * Editor asset of revive tuning values: distance threshold, durations, price and multiplier, plus
 * the free-revive item; ReviveInstaller binds it.
 */
using Zalvevex.Inventory;
using Zalvevex.Inventory.PermanentItems;
using UnityEngine;

namespace Zalvevex
{
    [CreateAssetMenu(menuName = "Revive/Config")]
    public class ReviveConfig : ScriptableObject
    {
        public int distanceTreshold;
        public float modalDisplayDuration;
        public float inputLockTime;
        public int price;
        public int priceMultiplier;
        public FreeReviveItem freeReviveItem;
    }
}
