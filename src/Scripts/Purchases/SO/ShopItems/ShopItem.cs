/*
 * Base asset for shop entries. It pairs a Price with the Item it grants, leaves receipt,
 * availability and naming to subclasses, and relies on Zenject filling the protected services
 * before use.
 */
using System;
using Zalvevex.Common;
using Zalvevex.Inventory;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    public abstract class ShopItem : ScriptableObject
    {
        [Inject] protected readonly Contexts _contexts;
        [Inject] protected readonly LocalizationService _localizationService;
        public Price price;
        public Item item;

        public ContentType type;

        public abstract void Receive();
        public abstract bool IsAvailable();
        public abstract string GetLocalizedName();
        public abstract string GetDescription();

        /// <summary>
        /// Default payment goes straight to the price's currency, and DailyAdCurrencyShopItem
        /// overrides it to add cooldowns.
        /// </summary>
        public virtual void Pay(Action succesCallback, Action failedCallback)
        {
            price.TryToPay(succesCallback, failedCallback);
        }

        public enum ContentType
        {
            SC,
            chest,
            initialOffer,
            ring,
            skin
        }
    }
}
