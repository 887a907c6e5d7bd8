/*
 * Base behaviour for a shop buy button. On Awake it takes the Button on the same object and the
 * ShopItem from the nearest ShopItemReference among its parents, then routes each click through
 * PurchasesService. Subclasses override the click, success and failure hooks; the success and
 * failure hooks are empty here.
 */
using Zalvevex.Model.ScriptableObjects;
using Zalvevex.Purchases.ScriptableObjects;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Purchases {
    public class BuyShopItemButtonBehaviour : MonoBehaviour {
        protected ShopItem _shopItem;
        private Button _button;

        [Inject] private PurchasesService _purchasesService;

        protected virtual void Awake() {
            _button = GetComponent<Button>();
            _button.onClick.AddListener(OnButtonClick);

            _shopItem = GetComponentInParent<ShopItemReference>().shopItem;
        }

        protected virtual void OnButtonClick() {
            // Soft and in-app prices go through a confirmation dialog that calls TryToPurchaseItem
            // on confirm. Any other currency is bought at once.
            if (_shopItem.price.currency is SoftCurrency || _shopItem.price.currency is InAppCurrency) {
                _purchasesService.ShowPurchaseConfirmation(_shopItem,
                    TryToPurchaseItem, _shopItem.price.currency, _shopItem.price.value);
            }
            else {
                TryToPurchaseItem();
            }
        }

        private void TryToPurchaseItem() {
            _purchasesService.TryToPurchaseItem(_shopItem,
                OnPurchaseSuccess, OnPurchaseFail);
        }

        protected virtual void OnPurchaseFail() {
        }

        protected virtual void OnPurchaseSuccess() {
        }
    }
}
