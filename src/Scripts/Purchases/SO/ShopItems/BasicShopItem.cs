/*
 * An editor-creatable shop entry that is always available, passes receipt to its item, and returns
 * fixed placeholder text for its name and description.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Shop Items/Basic Shop Item")]
    public class BasicShopItem : ShopItem
    {
        public override void Receive()
        {
            // Granting is handed entirely to the item field inherited from ShopItem.
            item.Receive();
        }

        public override bool IsAvailable()
        {
            return true;
        }

        public override string GetLocalizedName()
        {
            return "NO NAME";
        }

        public override string GetDescription()
        {
            return "NO DESCRIPTION";
        }
    }
}
