using System;
using Zalvevex.Inventory;
using Zalvevex.Inventory.Skins;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    /// <summary>
    /// Skin shop entry that stays available until SkinsService reports it unlocked, with name and
    /// description looked up from the skin held by its SkinItem.
    /// </summary>
    [CreateAssetMenu(menuName = "Purchases/Shop Items/Skin Shop Item")]
    public class SkinShopItem : ShopItem
    {
        [Inject] private readonly SkinsService _skinsService;

        public override void Receive()
        {
            item.Receive();
        }

        public override bool IsAvailable()
        {
            return !_skinsService.IsUnlocked(this);
        }

        public override String GetLocalizedName()
        {
            // Requires item to be a SkinItem, since another item type throws InvalidCastException
            // here and in GetDescription.
            var skinItem = (SkinItem)item;
            return _skinsService.GetLocalizedSkinName(skinItem.skin);
        }

        public override String GetDescription()
        {
            var skinItem = (SkinItem)item;
            return _skinsService.GetLocalizedDescription(skinItem.skin);
        }
    }
}
