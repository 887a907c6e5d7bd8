/*
 * Starter-offer shop entry that passes receipt to its item and becomes available once the player
 * has finished enough rounds.
 */
using System;
using Zalvevex.Common;
using Zalvevex.Inventory;
using Zalvevex.Inventory.Skins;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Shop Items/Bundle Shop Item")]
    public class InitialOfferShopItem : ShopItem
    {
        public String localizationKey;
        public float durationMinutes;
        public int roundsFinishedRequired;
        public float discount;
        private string _initialOfferRoundsFinishedRequiredKey = "initialOfferRoundsFinishedRequired";

        public override void Receive()
        {
            item.Receive();
        }

        public override bool IsAvailable()
        {
            // The round threshold comes from Unity RemoteSettings under a fixed key, falling back
            // to roundsFinishedRequired. With a fallback of 3 and no remote value, 2 rounds are
            // not enough and 3 are.
            return _contexts.meta.roundsFinished.value >=
                   RemoteSettings.GetInt(_initialOfferRoundsFinishedRequiredKey, roundsFinishedRequired);
        }

        public override string GetLocalizedName()
        {
            return _localizationService.GetLocalizedText(localizationKey);
        }

        public override string GetDescription()
        {
            return String.Empty;
        }
    }
}
