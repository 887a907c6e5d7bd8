/*
 * A shop entry that grants coins: receiving it adds the wrapped currency item's amount to that
 * item's currency.
 */
using System;
using Zalvevex.Inventory;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Shop Items/Currency Shop Item")]
    public class CurrencyShopItem : ShopItem
    {
        public string localizationKey;

        public override void Receive()
        {
            // Requires item to be a CurrencyItem, since any other item type throws
            // InvalidCastException here and in GetItem.
            CurrencyItem currencyItem = (CurrencyItem)item;
            currencyItem.currency.AddCurrency(currencyItem.value);
        }

        /// <summary>
        /// Coin packs are always offered.
        /// </summary>
        public override bool IsAvailable()
        {
            return true;
        }

        public override string GetLocalizedName()
        {
            return _localizationService.GetLocalizedText(localizationKey);
        }

        public override string GetDescription()
        {
            return String.Empty;
        }

        public CurrencyItem GetItem()
        {
            return (CurrencyItem)item;
        }
    }
}
