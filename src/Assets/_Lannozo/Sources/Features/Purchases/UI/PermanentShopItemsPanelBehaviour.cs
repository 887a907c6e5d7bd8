/*
 * Keeps a list of pooled shop item panels matched one-to-one, by index, to the permanent shop item
 * entities in the meta context. On Awake it builds the panels from the current group and then
 * registers itself as a listener for changes. Each change replaces the item list, resizes the
 * panel list to the same length, initialises panels by index and refreshes them. An added
 * permanent item refreshes only the panel showing it.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;
using Zalvevex.Common;
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Purchases;
using Zalvevex.Purchases.UI;
using UnityEngine;
using Zenject;

namespace Zalvevex {
    public class PermanentShopItemsPanelBehaviour : MonoBehaviour,
        IPermanentItemsListener,
        IPermanentShopItemsListener {
        private GameObject _itemsContainer;

        [Inject]
        private Contexts _contexts;

        [Inject]
        private ObjectPoolService _objectPoolService;

        [Inject]
        private PrefabToShopItemMap _prefabToShopItemMap;

        private List<ShopItemPanelBehaviour> _itemsPanels = new List<ShopItemPanelBehaviour>();
        private List<PermanentShopItem> _shopItems = new List<PermanentShopItem>();

        /// <summary>
        /// The panels are built from the entities that already exist before the listener entity is
        /// created, so the panel starts filled without waiting for a change event.
        /// </summary>
        private void Awake() {
            _itemsContainer = gameObject;
            OnPermanentShopItemsChanged(_contexts.meta.GetGroup(MetaMatcher.PermanentShopItem).GetEntities());

            MetaEntity entity = _contexts.meta.CreateEntity();
            entity.AddPermanentItemsListener(this);
            entity.AddPermanentShopItemsListener(this);
        }

        private void InitShopItems() {
            for (int i = 0; i < _shopItems.Count; i++) {
                _itemsPanels[i].Init(_shopItems[i]);
            }
        }

        private void RefreshShopItems() {
            foreach (ShopItemPanelBehaviour itemPanel in _itemsPanels) {
                itemPanel.Refresh();
            }
        }

        /// <summary>
        /// Destroys every existing panel and spawns exactly _shopItems.Count new ones. After this
        /// call the two counts match, so _shopItems must already hold the new items.
        /// </summary>
        private void SpawnShopItemsPanels() {
            foreach (ShopItemPanelBehaviour oldPanel in _itemsPanels) {
                _objectPoolService.Destroy(oldPanel.gameObject);
            }
            _itemsPanels.Clear();
            for (int i = 0; i < _shopItems.Count; i++) {
                GameObject itemPanel = _objectPoolService.Create(_prefabToShopItemMap.GetPrefab(typeof(PermanentShopItem)));

                ShopItemPanelBehaviour panelBehaviour = itemPanel.GetComponent<ShopItemPanelBehaviour>();
                _itemsPanels.Add(panelBehaviour);

                Transform tform = itemPanel.transform;
                tform.SetParent(_itemsContainer.transform);

                // Resets the scale and z position after reparenting, because a pooled object can
                // keep values from earlier use.
                tform.localScale = Vector3.one;
                tform.localPosition = new Vector3(tform.localPosition.x, tform.localPosition.y, 0);
            }
        }

        public void OnPermanentItemAdded(PermanentItem item) {
            // Compares each panel's shop item with the added item and refreshes only the first
            // match; if no panel matches, nothing happens.
            ShopItemPanelBehaviour behaviour = _itemsPanels.Find(p => p.ShopItem.item == item);
            if (behaviour != null) {
                behaviour.Refresh();
            }
        }

        /// <summary>
        /// One call to SpawnShopItemsPanels rebuilds the whole list to the item count, so this loop
        /// ends after a single pass. Example: 3 panels and 5 items gives 5 new panels.
        /// </summary>
        private void SpawnMissingPanels(int itemsCount) {
            while (itemsCount > _itemsPanels.Count) {
                SpawnShopItemsPanels();
            }
        }

        /// <summary>
        /// Trims panels from the end of the list. Example: 5 panels and 2 items removes the last 3.
        /// </summary>
        private void RemoveUnusedPanels(int itemsCount) {
            while (itemsCount < _itemsPanels.Count) {
                RemovePanel(_itemsPanels.Last());
            }
        }

        private void RemovePanel(ShopItemPanelBehaviour panel) {
            _itemsPanels.Remove(panel);
            _objectPoolService.Destroy(panel.gameObject);
        }

        /// <summary>
        /// The order matters. ReplaceShopItems must run first, because spawning and InitShopItems
        /// read _shopItems. The resize must finish before InitShopItems, which indexes _itemsPanels
        /// for every item.
        /// </summary>
        public void OnPermanentShopItemsChanged(MetaEntity[] permanentShopItemsEntities) {
            ReplaceShopItems(permanentShopItemsEntities);
            SpawnMissingPanels(permanentShopItemsEntities.Length);
            RemoveUnusedPanels(permanentShopItemsEntities.Length);
            InitShopItems();
            RefreshShopItems();
        }

        private void ReplaceShopItems(MetaEntity[] permanentShopItemsEntities) {
            _shopItems.Clear();
            foreach (MetaEntity permanentShopItemsEntity in permanentShopItemsEntities) {
                _shopItems.Add(permanentShopItemsEntity.permanentShopItem.item);
            }
        }
    }
}
