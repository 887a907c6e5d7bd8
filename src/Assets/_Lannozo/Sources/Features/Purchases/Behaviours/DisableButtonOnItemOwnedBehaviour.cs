/*
 * Disables a buy button once the permanent item it sells is owned. On Awake it sets
 * interactability from current ownership and registers as a permanent-items listener. Any later
 * addition of that same item turns the button off.
 */
using Zalvevex.Inventory.PermanentItems;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Purchases {
    [RequireComponent(typeof(Button))]
    public class DisableButtonOnItemOwnedBehaviour : MonoBehaviour, IPermanentItemsListener {
        private PermanentItem _permanentItem;
        private Button _button;

        [Inject] private readonly Contexts _contexts;

        private void Awake() {
            _button = GetComponent<Button>();
            ShopItem shopItem = GetComponentInParent<ShopItemReference>().shopItem;

            if (shopItem == null) {
                return;
            }

            _permanentItem = shopItem.item as PermanentItem;

            // Shop items that are not PermanentShopItem register no listener and leave the
            // button's interactable state untouched.
            if (!(shopItem is PermanentShopItem)) {
                return;
            }

            MetaEntity entity = _contexts.meta.CreateEntity();
            entity.AddPermanentItemsListener(this);
            _button.interactable = !_permanentItem.IsOwned();
        }

        public void OnPermanentItemAdded(PermanentItem item) {
            if (item != _permanentItem) {
                return;
            }

            _button.interactable = false;
        }
    }
}
