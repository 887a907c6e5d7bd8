/*
 * Runs a shop purchase from request to result. It logs the request and hands both continuations to
 * the item's own Pay. On success it may grant the item, then calls the caller's callback, records
 * a purchase through the TD service and analytics, and raises the meta save flag. On failure it
 * logs, calls the failure callback and records a failed purchase. It also builds the purchase
 * confirmation modal for an item.
 */
using System;
using UnityEngine;
using Zenject;
using Zalvevex.Common;
using Zalvevex.Inventory;
using Zalvevex.Analytics.TreasureData;
using Random = UnityEngine.Random;

namespace Zalvevex.Purchases
{
    public class PurchasesService
    {
        [Inject] readonly Contexts _contexts;
        [Inject] readonly InAppService _inAppService;
        [Inject] readonly AnalyticsService _analyticsService;
        [Inject] readonly Common.GUI.ModalService _modalService;
        [Inject] readonly LocalizationService _localizationService;
        [Inject] readonly TDService _tdService;

        [Inject (Id = "unaffordable")] readonly Color _unaffordableColor;

        public void TryToPurchaseItem(ShopItem item, Action successCallback, Action failedCallback)
        {
            Currency currency = item.price.currency;
            int value = item.price.value;
            // Two request events are logged before paying: one keyed by item name, one keyed by
            // currency name with the price value.
            _analyticsService.LogEvent("buy_shopitem_request", "shopitem_name", item.name);
            _analyticsService.LogEvent("buy_shopitem_request", currency.name, value);

            // Pay decides which continuation runs; the caller's callbacks are reached only through
            // OnPaymentSucceed or OnPaymentFailed.
            item.Pay(() =>
                OnPaymentSucceed (item, successCallback),
                () =>
                OnPaymentFailed (item, failedCallback));
        }

        public void ShowPurchaseConfirmation(ShopItem item, Action onAccept, Currency paymentCurrency, int paymentValue, RenderTexture renderTexture = null)
        {
            var mwData = new Common.GUI.ModalWindowParams()
                .SetHeader (item.GetLocalizedName())
                .SetContent (item.GetDescription())
                .SetButtons (new Common.GUI.ButtonSetUp (item.price.GetPriceString (item.price.IsAffordable (), _unaffordableColor), onAccept))
                .SetCloseEnable (true);
            
            if (renderTexture != null)
            {
                // With a render texture the image area is fixed at 202 by 300 with a layout height
                // of 200; otherwise the item's sprite is used.
                mwData.SetRenderTexture(renderTexture, new Vector2(202f, 300f));
                mwData.SetImageLayoutHeight(200f);
            }
            else
            {
                var sprite = item.item.itemImage;
                mwData.SetImage(sprite);
                // Sprite pixel height is divided by pixels per unit over 100, then scaled by 1.5:
                // a 200 px sprite at 100 pixels per unit gives 300, and at 200 gives 150.
                mwData.SetImageLayoutHeight(sprite.rect.height / (sprite.pixelsPerUnit / 100) * 1.5f);
            }

            _modalService.ShowModal (mwData);
        }

        private void OnPaymentSucceed(ShopItem item, Action paymentCallback)
        {
            // Payment can succeed without granting the item when CanReceiveItems refuses; the
            // callback, tracking and save request still run.
            if (CanReceiveItems(item)) 
            {
                item.Receive();
            }

            if (paymentCallback != null)
            {
                paymentCallback();
            }

            AddTDEvent (item, true);

            _analyticsService.LogEvent("shopitem_purchase_succesfull", "shopitem_name", item.name);

            // Raised after every successful payment, whether or not the item was granted.
            _contexts.meta.flagSaveRequest = true;
        }
        
        private void OnPaymentFailed (ShopItem item, Action failedCallback)
        {
            _analyticsService.LogEvent ("shopitem_purchase_failed", "shopitem_name", item.name);
            
            if (failedCallback != null)
            {
                failedCallback();
            }

            AddTDEvent (item, false);
        }
        
        /// <summary>
        /// Only in-app currencies can refuse. The result is false exactly when the product is
        /// consumable and already owned. A non-consumable product gives true whether owned or not,
        /// and so does an unowned consumable.
        /// </summary>
        private bool CanReceiveItems(ShopItem item)
        {
            Currency paymentCurrency = item.price.currency;

            if (paymentCurrency is InAppCurrency)
            {
                InAppCurrency currency = (InAppCurrency)paymentCurrency;
                bool isOwned = _inAppService.IsBought (currency);
                bool isConsumable = currency.definition.isConsumable;

                if ((!isOwned && isConsumable) || !isConsumable)
                    return true;

                return false;
            }
            return true;
        }

        private void AddTDEvent(ShopItem item, bool isSuccess)
        {
            // Quantity is 1 except for currency items, which report their amount: a 500-coin item
            // logs 500.
            int quantity = 1;
            if (item.item is CurrencyItem)
            {
                quantity = ((CurrencyItem)item.item).value;
            }
            PurchaseStatus status = isSuccess ? PurchaseStatus.Success : PurchaseStatus.Failed;
            // The item name fills two fields; the last argument marks purchases priced in an
            // in-app currency.
            _tdService.AddPurchase(item.item.name, item.type, item.item.name, item.price.currency.name, quantity, item.price.value, status, string.Empty, item.price.currency is InAppCurrency);
        }
    }
}
