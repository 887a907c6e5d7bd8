/*
 * Queues a currency-gain animation when a currency pack's buy button is clicked, then hands off to
 * the base purchase flow. If the purchase reports failure, the queued request is withdrawn.
 */
using Zalvevex.Inventory;
using Zalvevex.Inventory.Currency;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases {
    public class BuyCurrencyItemButtonBehaviour : BuyShopItemButtonBehaviour {
        public Transform currencyParticlesStartPosition;

        [Inject] private readonly Contexts _contexts;
        
        [Inject] private readonly AnimateCurrencyGainedService _animateCurrencyGainedService;

        private AnimateCurrencyGainedService.AnimateRequest _animRequest;


        protected override void Awake() {
            base.Awake();
        }

        protected override void OnButtonClick() {
            // The target amount is the current meta currency plus the pack's value. For example,
            // 200 held and a 50 pack gives 250. The request is kept so that a failure can cancel
            // it.
            _animRequest = _animateCurrencyGainedService
                .AddRequest(currencyParticlesStartPosition.position, (int)_contexts.meta.currency.value + ((CurrencyItem)(_shopItem.item)).value);
            
            base.OnButtonClick();
        }
        
        protected override void OnPurchaseFail() {
            base.OnPurchaseFail();
            _animateCurrencyGainedService.RemoveRequest(_animRequest);
        }
    }
}
