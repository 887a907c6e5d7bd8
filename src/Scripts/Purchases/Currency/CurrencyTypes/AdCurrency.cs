/*
 * Pays by showing a rewarded ad. TryToPay stores the success callback and requests an ad, and the
 * ad service's result comes back through ConfirmPurchase.
 */
using System;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Ad Currency")]
    public class AdCurrency : Currency
    {
        [Inject] private readonly IAdService _adService;

        private Action _successCallback;

        /// <summary>
        /// Reports every amount as affordable.
        /// </summary>
        public override bool ValidateOwnedCurrencyAmount(int neededValue)
        {
            return true;
        }

        public override void TryToPay(int value, Action successCallback, Action failedCallback)
        {
            _successCallback = successCallback;
            _adService.ShowRewardedAd("DailyCurrency", ConfirmPurchase);
        }

        public override void AddCurrency(int value, Action addCallback = null)
        {
        }

        public override string GetValueFormat()
        {
            return "{0}";
        }

        /// <summary>
        /// Runs the stored callback only when the ad succeeded, then clears it in both cases, so a
        /// repeated result cannot pay twice.
        /// </summary>
        public void ConfirmPurchase(bool succeded)
        {
            if (succeded && _successCallback != null)
            {
                _successCallback();
            }

            _successCallback = null;
        }
    }
}
