/*
 * Stands in for a real store: buying confirms at once through InAppService, and prices come from
 * each definition's suggestedPrice. Only non-consumable ids are remembered, and only in memory, so
 * IsBought stays false for consumables and nothing survives a restart.
 */
using System;
using System.Collections.Generic;
using Zenject;

namespace Zalvevex.Common {
    public class TestInAppProvider :  IInAppProvider {
        [Inject] readonly Zalvevex.Common.GUI.ModalService _modal;
        [Inject] readonly InAppService _service;
        [Inject] readonly InAppConfig _config;

        HashSet<string> _boughtInApps = new HashSet<string>();

        protected TestInAppProvider() {
            _boughtInApps = new HashSet<string>();
        }

        public void FailPurchase(string definition) {
            var purchase = _config.GetItemById(definition);
            _service.SendPurchaseEvent(purchase, PurchaseStatus.Completed, "completed");
        }

        /// <summary>
        /// True once any non-consumable has been bought through this instance.
        /// </summary>
        public bool IsPayingUser {
            get { return _boughtInApps.Count > 0; }
        }

        public void BuyInApp(string productId) {
            ConfirmPurchase(productId);
        }

        public bool IsBought(string productId) {
            if(_boughtInApps.Contains(productId)) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Purchases are kept only in memory, so there is nothing to restore.
        /// </summary>
        public void RestorePurchases() {
            /* noop */
        }

        public string GetPriceString(string productId) {
            var product = _config.GetCurrencyById(productId);
            int suggestedPrice = product.definition.suggestedPrice;
            // With a suggestedPrice of 5 this returns "5$", and GetPrice returns 5.
            return suggestedPrice + "$";
        }

        public float GetPrice(string productId) {
            var product = _config.GetCurrencyById(productId);
            return product.definition.suggestedPrice;
        }

        public string GetPriceCode(string productId) {
            return "$";
        }

        /// <summary>
        /// The service is told first, then the id is recorded for non-consumables, and then the
        /// analytics event is sent as completed.
        /// </summary>
        public void ConfirmPurchase(string productId) {
            var purchase = _config.GetItemById(productId);
            _service.ConfirmPurchase(purchase);

            var currency = _config.GetCurrencyById(productId);
            if(!currency.definition.isConsumable) {
                _boughtInApps.Add(productId);
            }

            _service.SendPurchaseEvent(purchase, PurchaseStatus.Completed, "completed");
        }
    }
}
