/*
 * Bridges the game's in-app purchase service and config to a Store API. It registers products at
 * injection time, marks readiness in the meta context and routes purchase results back to
 * InAppService. As IStoreListener it receives the ready and purchase callbacks, and as
 * IInAppProvider it forwards buy, ownership, restore and price queries to Store by product id.
 */
using System.Linq;
using InAppStore;
using Zalvevex.Purchases;
using Zenject;

namespace Zalvevex.Common {
    public class UnityInAppProvider : IInAppProvider, IStoreListener {
        [Inject] readonly InAppService _service;
        [Inject] readonly InAppConfig _config;
        [Inject] readonly Contexts _contexts;

        [Inject]
        void Initialize() {
            // Each config item's price currency is cast to InAppCurrency, whose definition
            // supplies the product id, suggested price and consumable flag; an item with another
            // currency type makes the explicit cast throw.
            Store.Initialize(this, _config.inAppConfig
                .Select(item => ((InAppCurrency)item.price.currency).definition)
                .Select(d => new Product { id = d.productId, price = d.suggestedPrice, consumable = d.isConsumable }));
        }

        public void OnStoreReady() {
            // Readiness is a flag on a fresh meta entity for other systems to react to.
            _contexts.meta.CreateEntity().isInAppStoreReady = true;
        }

        public void OnPurchaseSucceeded(string productId, string receipt) {
            var item = _config.GetItemById(productId);
            _service.ConfirmPurchase(item);
            // The purchase is confirmed before the event is sent with the store receipt; failures
            // send an empty receipt instead.
            _service.SendPurchaseEvent(item, PurchaseStatus.Success, receipt);
        }

        public void OnPurchaseFailed(string productId) {
            var item = _config.GetItemById(productId);
            _service.FailPurchase(item);
            _service.SendPurchaseEvent(item, PurchaseStatus.Failed, "");
        }

        public void BuyInApp(string productId) {
            Store.Purchase(productId);
        }

        public bool IsBought(string productId) {
            return Store.IsOwned(productId);
        }

        public void RestorePurchases() {
            Store.RestorePurchases();
        }

        public string GetPriceString(string productId) {
            var product = Store.GetProduct(productId);
            // Unknown products give an empty string here, 0 for the price and an empty currency
            // code, rather than null.
            return product != null ? product.PriceString : "";
        }

        public float GetPrice(string productId) {
            var product = Store.GetProduct(productId);
            return product != null ? (float)product.price : 0f;
        }

        public string GetPriceCode(string productId) {
            var product = Store.GetProduct(productId);
            return product != null ? product.CurrencyCode : "";
        }
    }
}
