/*
 * Base panel for one shop item. Awake hooks the buy button; Init stores the item and, for in-app
 * prices, subscribes to store readiness; Refresh fills the name, availability and price. Clicks go
 * through PurchasesService, with a confirmation for soft and in-app prices, and report back
 * through empty virtual success and failure hooks for subclasses.
 */
using Zalvevex.Purchases;
using Zalvevex.Purchases.ScriptableObjects;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex {
    public class ShopItemPanelBehaviour : MonoBehaviour,
        IInAppItemListener {
        public Button buyButton;
        public Image iconImage;
        public TextMeshProUGUI nameLabel;
        public GameObject ownedLabel;
        public TextMeshProUGUI priceLabel;
        protected ShopItem _shopItem;

        [Inject]
        protected PurchasesService _purchasesService;
        
        [Inject]
        protected Contexts _contexts;
        
        public ShopItem ShopItem {
            get { return _shopItem; }
        }

        protected virtual void Awake() {
            buyButton.onClick.AddListener(OnBuyClick);
        }

        protected virtual void OnBuyClick() {
            // Clicks that arrive before Init are ignored.
            if (_shopItem != null) {
                if (_shopItem.price.currency is SoftCurrency || _shopItem.price.currency is InAppCurrency) {
                    _purchasesService.ShowPurchaseConfirmation(_shopItem,
                        TryToPurchaseItem, _shopItem.price.currency, _shopItem.price.value);
                }
                else {
                    TryToPurchaseItem();
                }
            }
        }

        private void TryToPurchaseItem() {
            _purchasesService.TryToPurchaseItem(_shopItem,
                OnPurchaseSuccess, OnPurchaseFail);
        }

        protected virtual void OnPurchaseSuccess() {
        }

        protected virtual void OnPurchaseFail() {
        }

        /// <summary>
        /// Init does not call Refresh, so callers must refresh the panel afterwards.
        /// </summary>
        public virtual void Init(ShopItem item) {
            _shopItem = item;
            if (_shopItem.price.currency is InAppCurrency) {
                _contexts.ui.CreateEntity().AddInAppItemListener(this);
            }
        }

        public virtual void Refresh() {
            if (_shopItem == null) {
                return;
            }

            nameLabel.text = _shopItem.item.name;
            // An unavailable item disables buying and shows the owned label.
            buyButton.interactable = _shopItem.IsAvailable();
            ownedLabel.SetActive(!_shopItem.IsAvailable());

            // Soft prices get a g suffix, so 150 becomes 150g. In-app prices use the currency's
            // own string, and any other currency shows 0g.
            string priceString = "0g";
            if (_shopItem.price.currency is SoftCurrency) {
                priceString = _shopItem.price.value + "g";
            }
            else if (_shopItem.price.currency is InAppCurrency) {
                priceString = ((InAppCurrency) _shopItem.price.currency).GetPriceString();
            }

            priceLabel.text = priceString;
        }

        /// <summary>
        /// Runs a full Refresh, not just the price.
        /// </summary>
        public void RefreshOnInAppStoreReady() {
            Refresh();
        }
    }
}
