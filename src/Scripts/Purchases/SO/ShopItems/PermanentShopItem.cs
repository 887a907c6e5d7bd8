/*
 * Shop entry for a permanent item, always offered, with a localized name and description and an
 * ownership check delegated to the item.
 */
using Zalvevex.Inventory;
using Zalvevex.Inventory.PermanentItems;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Shop Items/Permanent Item")]
    public class PermanentShopItem : ShopItem
    {
        public string localizeKey;
        public string descriptionLocalizeKey;

        public override void Receive()
        {
            item.Receive();
        }

        public override bool IsAvailable()
        {
            return true;
        }

        public bool IsOwned()
        {
            // Requires item to be a PermanentItem, since the cast throws InvalidCastException
            // otherwise. IsAvailable does not consult this check.
            return ((PermanentItem)item).IsOwned();
        }

        public override string GetLocalizedName()
        {
            return _localizationService.GetLocalizedText(localizeKey);
        }

        public override string GetDescription()
        {
            return _localizationService.GetLocalizedText(descriptionLocalizeKey);
        }
    }
}
