/*
 * Shows or hides this object by whether the permanent item sold by the parent shop item is owned.
 * It registers as a permanent-items listener to follow later purchases.
 */
using Zalvevex.Inventory.PermanentItems;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases {
    public class SetEnabledOnPermItemOwnedBehaviour : MonoBehaviour, IPermanentItemsListener {
        public bool setEnabled;

        private PermanentItem _permanentItem;

        [Inject] private readonly Contexts _contexts;

        private void Awake() {
            ShopItem shopItem = GetComponentInParent<ShopItemReference>().shopItem;
            if (shopItem == null) {
                return;
            }

            if (!(shopItem is PermanentShopItem)) {
                return;
            }

            _permanentItem = shopItem.item as PermanentItem;
            MetaEntity entity = _contexts.meta.CreateEntity();
            entity.AddPermanentItemsListener(this);
            // The active state is not-owned XOR setEnabled. With setEnabled true, an unowned item
            // gives true^true, so the object is hidden, and an owned item shows it; setEnabled
            // false reverses this.
            gameObject.SetActive(!_permanentItem.IsOwned() ^ setEnabled);
        }

        public void OnPermanentItemAdded(PermanentItem item) {
            if (_permanentItem != item) {
                return;
            }
            gameObject.SetActive(setEnabled);
        }
    }
}
