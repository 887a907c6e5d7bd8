/*
 * Shop panel for a daily currency reward that is unlocked by a rewarded ad. It registers itself as
 * a rewarded-ad readiness listener and tracks readiness in a flag. Refresh turns item availability
 * and that flag into button state, label text, and either the buy button or a countdown.
 * Successful purchases trigger a refresh, so the panel switches to the wait state.
 */
using System;
using Zalvevex.Common;
using TMPro;
using UnityEngine;
using Zenject;
using Zalvevex.Common.GUI;

namespace Zalvevex.Purchases.UI
{
    public class DailyCurrencyItemBehaviour : ShopItemPanelBehaviour, IRewardedAdReadyListener
    {
        public Counter waitCounter;
        public GameObject waitPanel;
        
        [Inject] private readonly IStorageService _storage;
        [Inject] private readonly IAdService _adService;
        
        private bool _isReady;

        public override void Init(ShopItem item)
        {
            base.Init(item);
            // A new meta entity is created on every Init, so calling Init twice registers this
            // panel twice.
            _contexts.meta.CreateEntity().AddRewardedAdReadyListener(this);

            // Initial readiness is read directly because the listener only reports later changes.
            _isReady = _adService.IsAdReady(AdProvider.AdType.Rewarded);
            Refresh();
        }

        public void OnRewardedAdReady(bool isReady)
        {
            _isReady = isReady;
            Refresh();
        }

        public override void Refresh()
        {
            if (_shopItem == null)
            {
                return;
            }
            
            bool availableToBuy = _shopItem.IsAvailable();

            waitPanel.SetActive(!availableToBuy);

            // The button is shown whenever the item is available, but it is clickable only while
            // an ad is ready as well.
            buyButton.interactable = availableToBuy && _isReady;
            buyButton.gameObject.SetActive(availableToBuy);
            
            priceLabel.SetText($"{_shopItem.item.name}<sprite name=coin>");

            if (availableToBuy)
            {
                if (_isReady)
                {
                    priceLabel.SetText($"{_shopItem.item.name}<sprite name=coin>");
                }
                else
                {
                    priceLabel.SetText($"There is no ad");
                }
            }
            else
            {
                // The stored value is a DateTime binary; a missing key yields 0, which FromBinary
                // turns into the minimum DateTime.
                long nextDate = _storage.GetLong("tbs.meta.nextDailyAdCurrencyDate", 0);
                DateTime date = DateTime.FromBinary(nextDate);
                waitCounter.Set(date, true);
            }
        }

        protected override void OnPurchaseSuccess()
        {
            base.OnPurchaseSuccess();
            Refresh();
        }
    }
}
