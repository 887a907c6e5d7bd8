/*
 * Shop panel for currency items that also starts a currency gain animation. On a buy click it
 * registers an animation request before handing over to the base purchase flow. It withdraws that
 * request if the purchase fails.
 */
using Zalvevex.Inventory;
using UnityEngine;
using Zalvevex.Inventory.Currency;
using Zenject;

namespace Zalvevex.Purchases.UI
{
    public class CurrencyShopItemPanelBehaviour : ShopItemPanelBehaviour
    {
        [Inject] private readonly AnimateCurrencyGainedService _animateCurrencyGainedService;
        
        public Transform particlesStartingPosition;

        private AnimateCurrencyGainedService.AnimateRequest _animRequest;

        protected override void OnBuyClick()
        {
            // The target is the current meta currency, truncated to int, plus the item's amount:
            // 1200 owned and a 500 item give 1700. This works only for currency items.
            _animRequest = _animateCurrencyGainedService.AddRequest(particlesStartingPosition.position,
                (int) _contexts.meta.currency.value + ((CurrencyItem) _shopItem.item).value);
            
            base.OnBuyClick();
        }
        protected override void OnPurchaseFail()
        {
            base.OnPurchaseFail();
            // This runs after the base failure handling, so the animation is cancelled once the
            // base panel has reacted.
            _animateCurrencyGainedService.RemoveRequest(_animRequest);
        }
    }
}
