/*
 * Keeps a list of pooled panels in step with the currency shop items held as meta entities. Awake
 * applies the entities that exist right away and then registers a listener entity, so later
 * changes come in through OnCurrencyShopItemsChanged. Each change copies the items, matches the
 * number of panels to the number of items, binds item i to panel i, and refreshes every panel.
 * Panels are created from the pool as children of this object and go back to the pool when they
 * are no longer needed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Zenject;
using Zalvevex.Common;
using Zalvevex.Purchases;


namespace Zalvevex
{
    using Purchases.UI;

    public class CurrencyShopItemsPanelBehaviour : MonoBehaviour, ICurrencyShopItemsListener
    {
        /// <summary>
        /// Set to this object in Awake, so spawned panels become its direct children.
        /// </summary>
        private GameObject _itemsContainer;
        [Inject] private Contexts _contexts;
        [Inject] private ObjectPoolService _objectPoolService;
        [Inject] private PrefabToShopItemMap _prefabToShopItemMap;

        private List<ShopItemPanelBehaviour> _itemsPanels = new List<ShopItemPanelBehaviour>();
        private List<CurrencyShopItem> _shopItems = new List<CurrencyShopItem>();
        
        private void Awake()
        {
            _itemsContainer = gameObject;
            // Must run before anything else reads _shopItems; it builds panels for entities that
            // existed before the listener below was registered.
            OnCurrencyShopItemsChanged(_contexts.meta.GetGroup(MetaMatcher.CurrencyShopItem).GetEntities());
            
            MetaEntity meta = _contexts.meta.CreateEntity();
            meta.AddCurrencyShopItemsListener(this);
        }

		private void InitShopItems()
        {
            for (int i = 0; i < _shopItems.Count; i++)
            {
                _itemsPanels[i].Init(_shopItems[i]);
            }
		}
        
        private void RefreshShopItems()
        {
            foreach (var panel in _itemsPanels)
	        {
		        panel.Refresh();
	        }
        }

        private void SpawnShopItemsPanels ()
        {
            foreach (var panel in _itemsPanels)
            {
                _objectPoolService.Destroy(panel.gameObject);
            }
            _itemsPanels.Clear();

            for (int i = 0; i < _shopItems.Count; i++)
            {
                GameObject item = _objectPoolService.Create(_prefabToShopItemMap.GetPrefab(typeof(CurrencyShopItem)));
                var shopItem = item.GetComponent<ShopItemPanelBehaviour>();
                _itemsPanels.Add(shopItem);
                
                var transform = item.transform;
                transform.SetParent(_itemsContainer.transform);
                transform.localScale = Vector3.one;
                // Reparenting can leave a nonzero depth, so z is reset while x and y are kept.
                transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0);
            }
        }

        private void SpawnMissingPanels(int itemsCount)
        {
            // SpawnShopItemsPanels returns every panel to the pool and creates one per entry in
            // _shopItems, so growing from 3 to 5 items rebuilds all 5 panels in one pass.
            while (itemsCount > _itemsPanels.Count)
            {
                SpawnShopItemsPanels();
            }
        }
        
        private void RemoveUnusedPanels(int itemsCount)
        {
            // Shrinking removes panels from the end, so going from 5 items to 2 keeps the first
            // two panels and pools the last three.
            while (itemsCount < _itemsPanels.Count)
            {
                RemovePanel(_itemsPanels.Last());
            }
        }

        private void RemovePanel (ShopItemPanelBehaviour panel)
        {
            _itemsPanels.Remove (panel);
            _objectPoolService.Destroy (panel.gameObject);
        }
        
		public void OnCurrencyShopItemsChanged(MetaEntity[] currencyShopItemsEntites)
        {
            // Must come first, since spawning reads _shopItems.Count and the init step indexes
            // both lists by it.
            ReplaceShopItems(currencyShopItemsEntites);
            SpawnMissingPanels(currencyShopItemsEntites.Length);
            RemoveUnusedPanels(currencyShopItemsEntites.Length);
            InitShopItems();
            // Runs after Init so each panel refreshes with the item it was just given.
            RefreshShopItems();
		}

        private void ReplaceShopItems (MetaEntity[] currencyShopItemsEntites)
        {
            _shopItems.Clear();
            
            foreach (var meta in currencyShopItemsEntites)
            {
                _shopItems.Add(meta.currencyShopItem.item);
            }
        }
    }
}
