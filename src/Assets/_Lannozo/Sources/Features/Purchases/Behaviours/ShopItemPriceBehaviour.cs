/*
 * On Awake, shows the parent shop item's price string and registers as an in-app item listener, so
 * the label is rewritten when the in-app store reports ready. With no shop item found, nothing is
 * set or registered.
 */
using Zalvevex.Purchases.ScriptableObjects;
using TMPro;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases {
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class ShopItemPriceBehaviour : MonoBehaviour, IInAppItemListener {
        protected ShopItem _shopItem;
        private TextMeshProUGUI _priceLabel;

        [Inject]
        private readonly Contexts _contexts;
        
        private void Awake() {
            _shopItem = GetComponentInParent<ShopItemReference>().shopItem;
            if (_shopItem == null) {
                return;
            }

            _priceLabel = GetComponent<TextMeshProUGUI>();
            _priceLabel.SetText(_shopItem.price.GetPriceString());
            
            _contexts.ui.CreateEntity().AddInAppItemListener(this);
        }

        public void RefreshOnInAppStoreReady() {
            _priceLabel.SetText(_shopItem.price.GetPriceString());
        }
    }
}
