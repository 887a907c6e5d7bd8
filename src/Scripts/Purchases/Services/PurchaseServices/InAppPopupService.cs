/*
 * Offers a coin pack when the player lacks coins. DisplayHC picks a pack from the currency shop
 * config by the missing amount and fills a localized message with its coin amount and store price.
 * It then shows a modal whose YES button buys the pack through PurchasesService and whose NO
 * button runs the rejection callback.
 */
using System;
using System.Linq;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Purchases;
using Zenject;

namespace Zalvevex
{
    public class InAppPopupService
    {
        private const string Header = "store_no_coins";
        private const string Content = "product_popup_currency_offer_content";
        private string _productId;
        private Action _actionSuccessful;
        private Action _actionFailed;

        [Inject] private readonly CurrencyShopItemsConfig _purchaseConfig;
        [Inject] private readonly PurchasesService _purchaseService;
        [Inject] private readonly LocalizationService _localization;
        [Inject] private readonly ModalService _modalService;

        public void DisplayHC(int missing, Action actionSuccessful, Action actionFailed, Action actionRejected)
        {
            CurrencyShopItem inapp = null;
            var inApps = _purchaseConfig.GetInApps();
            // Takes the first pack in list order whose coin value covers the shortfall. With packs
            // of 100, 500 and 1200 and 300 missing, it picks 500. With 2000 missing, none qualify
            // and the last pack, 1200, is used.
            for (int i = 0; i < inApps.Count; i++)
            {
                if (inApps[i].GetItem().value >= missing)
                {
                    inapp = inApps[i];
                    break;
                }
            }

            if (inapp == null)
            {
                // Expects at least one pack, because Last throws InvalidOperationException on an
                // empty list.
                inapp = inApps.Last();
            }

            int amount = inapp.GetItem().value;
            // Assumes every coin pack is priced in InAppCurrency, since another currency makes
            // this cast throw.
            Purchases.InAppCurrency currency = (Purchases.InAppCurrency)inapp.price.currency;
            String contentText = _localization.GetLocalizedText(Content);
            contentText = string.Format(contentText, SpriteConsts.CoinPrice(amount), currency.GetPriceString());
            String headerText = _localization.GetLocalizedText(Header);
            Display(inapp, actionSuccessful, actionFailed, actionRejected, headerText, contentText);
        }

        private void Display(CurrencyShopItem inapp, Action actionSuccessful, Action actionFailed, Action actionRejected, string headerText, string contentText)
        {
            _modalService.ShowModal(new ModalWindowParams().SetHeader(headerText).SetContent(contentText).SetCloseEnable(false).SetButtons(new ButtonSetUp(_localization.GetLocalizedText("YES"), () =>
            {
                _purchaseService.TryToPurchaseItem(inapp, actionSuccessful, actionFailed);
            }, null, true, true, 15), new ButtonSetUp(_localization.GetLocalizedText("NO"), actionRejected)));
        }
    }
}
