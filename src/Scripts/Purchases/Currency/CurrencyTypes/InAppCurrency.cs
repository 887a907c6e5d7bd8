/*
 * Pays through an in-app store purchase. TryToPay keeps both callbacks and hands this currency to
 * the in-app service, which later ends the payment by calling ConfirmPurchase or FailPurchase. The
 * price shown for it is the store's price text rather than a numeric amount.
 */
using System;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/InApp Currency")]
    public class InAppCurrency : Currency
    {
        private const string BOUGHT_TAG = "own";

        public InAppDefinition definition;

        [Inject] private readonly InAppService _inAppService;
        [Inject] private readonly IStorageService _storage;

        private Action _successCallback;
        private Action _failedCallback;

        public override bool ValidateOwnedCurrencyAmount(int neededValue)
        {
            return true;
        }

        /// <summary>
        /// Only one pending payment is tracked, so a second call before completion replaces the
        /// stored callbacks.
        /// </summary>
        public override void TryToPay(int value, Action successCallback, Action failedCallback)
        {
            _successCallback = successCallback;
            _failedCallback = failedCallback;

            _inAppService.BuyInApp(this);
        }

        public override void AddCurrency(int value, Action addCallback = null)
        {
        }

        /// <summary>
        /// Returns the store price text for definition.productId instead of an amount pattern.
        /// </summary>
        public override string GetValueFormat()
        {
            return GetPriceString();
        }

        public string GetPriceString()
        {
            return _inAppService.GetPriceString(definition.productId);
        }

        /// <summary>
        /// Ends the pending payment by running the success callback once, then clears both
        /// callbacks so a repeat call has no effect.
        /// </summary>
        public void ConfirmPurchase()
        {
            if (_successCallback != null)
            {
                _successCallback();
            }

            _successCallback = null;
            _failedCallback = null;
        }

        public void FailPurchase()
        {
            if (_failedCallback != null)
            {
                _failedCallback();
            }

            _successCallback = null;
            _failedCallback = null;
        }
    }
}
