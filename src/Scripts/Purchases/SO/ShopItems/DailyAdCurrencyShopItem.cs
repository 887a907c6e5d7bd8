/*
 * Daily coins reward that can be claimed free once its free cooldown passes, or through the priced
 * ad once the ad cooldown passes. Each claim pushes a next-available date into the meta context.
 */
using System;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Shop Items/Daily Ad Currency Shop Item")]
    public class DailyAdCurrencyShopItem : ShopItem
    {
        public string localizationKey;
        public float freeDelay;
        public float adDelay;

        public override void Receive()
        {
            item.Receive();
        }

        public override bool IsAvailable()
        {
            return IsFreeAvailable() || IsAdAvailable();
        }

        /// <summary>
        /// Both checks read the seconds-left components, so they are only as fresh as the last
        /// update cycle.
        /// </summary>
        public bool IsAdAvailable()
        {
            return _contexts.meta.timeLeftToCoinsAd.value <= 0;
        }

        public bool IsFreeAvailable()
        {
            return _contexts.meta.timeLeftToFreeCoins.value <= 0;
        }

        public override string GetLocalizedName()
        {
            return _localizationService.GetLocalizedText(localizationKey);
        }

        public override string GetDescription()
        {
            return String.Empty;
        }

        public override void Pay(Action succesCallback, Action failedCallback)
        {
            // A free claim restarts the free cooldown by freeDelay seconds, so 60 gives a minute.
            // It also sets the ad date to now, so the ad option opens at once.
            if (IsFreeAvailable())
            {
                succesCallback();
                _contexts.meta.ReplaceFreeCoinsAvailableDate(UnbiasedTime.Instance.Now().AddSeconds(freeDelay));
                _contexts.meta.ReplaceCoinsAdAvailableDate(UnbiasedTime.Instance.Now());
            }
            else if (IsAdAvailable())
            {
                // The ad cooldown moves forward only inside the success callback, and when neither
                // option is available Pay does nothing.
                price.TryToPay(() =>
                {
                    if (succesCallback != null)
                    {
                        succesCallback();
                    }

                    _contexts.meta.ReplaceCoinsAdAvailableDate(UnbiasedTime.Instance.Now().AddSeconds(adDelay));
                }, failedCallback);
            }
        }
    }
}
