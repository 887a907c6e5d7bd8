/*
 * Offers a free coin pack at game over, taken from the ShopItem on the required ShopItemReference
 * component. Awake hands the pack's coin value to the monetization service, which also decides
 * availability. The click hides the notification, starts the balance animation and asks the
 * purchases service to buy the item.
 */
using UnityEngine;
using UnityEngine.UI;
using Zalvevex.Inventory;
using Zalvevex.Inventory.Currency;
using Zalvevex.Purchases;
using Zenject;
using Zalvevex.Experience;

namespace Zalvevex.GameOverNotifications.UI
{
    [RequireComponent(typeof(ShopItemReference))]
    public class GameOverFreeCoinsNotificationBehaviour : GameOverNotificationBehaviour
    {
        [Inject] private readonly AnimateCurrencyGainedService _animateCurrencyGainedService;
        [Inject] private readonly MonetizationService _monetizationService;
        [Inject] private readonly PurchasesService _purchasesService;

        private Button _button;
        private ShopItem _shopItem;
        
        protected override void Awake()
        {
            base.Awake();
            _button = GetComponentInChildren<Button>();
            _button.onClick.AddListener(OnButtonClick);
            _shopItem = GetComponent<ShopItemReference>().shopItem;
            // The cast requires the shop item's item to be a CurrencyItem; any other type throws
            // here.
            _monetizationService.SetFreeCoinsValue(((CurrencyItem)_shopItem.item).value);
        }

        private void OnButtonClick()
        {
            gameObject.SetActive(false);
            
            // The target is the balance before the purchase plus the pack value, e.g. 200 + 50 =
            // 250.
            _animateCurrencyGainedService.AddRequest(_button.transform.position, _contexts.meta.currency.value + ((CurrencyItem)_shopItem.item).value);
            _purchasesService.TryToPurchaseItem(_shopItem, null, null);
        }

        public override bool IsAvailable()
        {
            return _monetizationService.ShouldDisplayFreeCoinsNotification();
        }

    }
}
