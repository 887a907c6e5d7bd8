/*
 * A gacha shop entry that is always offered, passes receipt to its item, and takes both name and
 * description from localization keys.
 */
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Shop Items/Gacha Shop Item")]
    public class GachaShopItem : ShopItem
    {
        public string localizationKey;
        public string descriptionLocalizationKey;

        public override void Receive()
        {
            item.Receive();
        }

        public override bool IsAvailable()
        {
            return true;
        }

        public override string GetLocalizedName()
        {
            return _localizationService.GetLocalizedText(localizationKey);
        }

        /// <summary>
        /// Like PermanentShopItem, returns a localized description instead of an empty string.
        /// </summary>
        public override string GetDescription()
        {
            return _localizationService.GetLocalizedText(descriptionLocalizationKey);
        }
    }
}
