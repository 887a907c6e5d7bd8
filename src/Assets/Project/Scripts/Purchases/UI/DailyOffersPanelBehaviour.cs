/*
 * Shows the day's skin offers in a shop window by filling a fixed set of child item panels. The
 * panel registers itself as a UI entity so that offer changes reach it through DailyOffersChanged,
 * and it also reads any current offer once in Start. Each change keeps only skin items, shows one
 * child panel per offer, initialises it, and then turns the panels' render textures on or off to
 * match the window. Opening and closing the parent window toggles those render textures for the
 * shown panels only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Zalvevex.DailyOffer;
using Zalvevex.Common.GUI;
using Zalvevex.UI;
using Zenject;
using Zalvevex.Common;
using EventType = Zalvevex.Analytics.TreasureData.EventType;

namespace Zalvevex.Purchases.UI
{
    public class DailyOffersPanelBehaviour : MonoBehaviour, IDailyOfferPanel
    {
        [Inject] readonly Contexts _contexts;
        [Inject] readonly ObjectPoolService _objectPoolService;
        [Inject] readonly ModelRenderTextureMaker _modelRenderTextureMaker;
        
        public GameObject prefab;

        private List<ShopItem> _dailyOffers = new List<ShopItem>();
        private Window _shopWindow;
        
        private List<SkinShopItemBehaviour> _itemsPanels = new List<SkinShopItemBehaviour>();

        protected void Awake()
        {
            // Makes this panel reachable as a UI entity, which is how DailyOffersChanged is called
            // from outside when offers change.
            _contexts.ui.CreateEntity().AddDailyOfferPanel(this);

            _shopWindow = GetComponentInParent<Window>();
            // The child panels are collected once here; their order decides which panel shows
            // which offer, and no panels are created or destroyed later.
            _itemsPanels = GetComponentsInChildren<SkinShopItemBehaviour>().ToList();
            _shopWindow.Opened.Add(OnShopOpened);
            _shopWindow.Closed.Add(OnShopClosed);
        }

        private void Start()
        {
            // Covers an offer that was set before this panel existed; later changes arrive through
            // DailyOffersChanged.
            if (_contexts.meta.hasCurrentDailyOffer)
            {
                DailyOffersChanged(_contexts.meta.currentDailyOffer.offers);
            }
        }

        private void OnShopOpened()
        {
            SetRenderTextureCamerasActive(true);
        }
        
        private void OnShopClosed()
        {
            SetRenderTextureCamerasActive(false);
        }

        private void SetRenderTextureCamerasActive(bool active)
        {
            // Only the first _dailyOffers.Count panels are touched, since hidden panels have no
            // offer to render.
            foreach (SkinShopItemBehaviour skinShopItem in _itemsPanels.Take(_dailyOffers.Count))
            {
                skinShopItem.SetRenderTextureActive(active);
            }
        }

        public void DailyOffersChanged(List<ShopItem> newOffers)
        {
            // Offers of any other type are dropped, so with offers [skin, currency, skin] two
            // panels are shown.
            _dailyOffers = newOffers.Where(item => item is SkinShopItem).ToList();
            SetPanelsVisibility();
            InitPanels();
            // Render textures follow the window's current state, so offers that change while the
            // shop is closed stay off until it opens.
            SetRenderTextureCamerasActive(_shopWindow.IsActive);
        }

        private void SetPanelsVisibility()
        {
            for (int i = 0; i < _itemsPanels.Count; i++)
            {
                // With 4 child panels and 2 offers, panels 0 and 1 are shown and 2 and 3 are
                // hidden.
                _itemsPanels[i].gameObject.SetActive(i < _dailyOffers.Count);
            }
        }

        private void InitPanels()
        {
            for (int i = 0; i < _dailyOffers.Count; i++)
            {
                _itemsPanels[i].Init(_dailyOffers[i] as SkinShopItem, _contexts, _modelRenderTextureMaker);
            }
        }
    }
}
