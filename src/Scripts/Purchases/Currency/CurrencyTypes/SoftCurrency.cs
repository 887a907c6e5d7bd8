/*
 * In-game coin currency backed by the meta context's currency value. Payments are checked against
 * that balance, deducted through CurrencyService and followed by a save request, while a shortfall
 * shows a localized modal and fails.
 */
using System;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Inventory.Currency;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/Soft Currency")]
    public class SoftCurrency : Currency
    {
        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly CurrencyService _currencyService;
        [Inject] private readonly ModalService _modalService;
        [Inject] private readonly LocalizationService _localizationService;

        public override bool ValidateOwnedCurrencyAmount(int neededValue)
        {
            // The cast to int drops any fractional part of the balance. For example, a balance of
            // 120 against a price of 150 returns false.
            return (int)_contexts.meta.currencyEntity.currency.value >= neededValue;
        }

        public override void TryToPay(int value, Action successCallback, Action failedCallback)
        {
            // On a shortfall the modal is shown before the failed callback runs, and nothing is
            // deducted or saved.
            if (!ValidateOwnedCurrencyAmount(value))
            {
                _modalService.ShowModal(new ModalWindowParams().SetHeader(_localizationService.GetLocalizedText("NO_CURRENCY")).SetContent(_localizationService.GetLocalizedText("NOT_ENOUGH_CURRENCY")).SetButtons(new ButtonSetUp(_localizationService.GetLocalizedText("Ok"))));
                if (failedCallback != null)
                {
                    failedCallback();
                }
            }
            else
            {
                // Deducts by adding the negative price, so 120 minus 100 leaves 20. The save flag
                // is raised only after the success callback has run.
                _currencyService.AddCurrency(-value);
                if (successCallback != null)
                {
                    successCallback();
                }

                _contexts.meta.flagSaveRequest = true;
            }
        }

        public override void AddCurrency(int value, Action addCallback = null)
        {
            _currencyService.AddCurrency(value);
            if (addCallback != null)
            {
                addCallback();
            }
        }

        public override String GetValueFormat()
        {
            return "{0}<sprite name=coin>";
        }
    }
}
