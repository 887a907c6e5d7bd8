/*
 * A currency whose payment succeeds at once. TryToPay invokes the success callback directly,
 * without checking or changing any balance, and adding currency does nothing.
 */
using System;
using Zalvevex.Common;
using Zalvevex.Inventory.Currency;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [CreateAssetMenu(menuName = "Purchases/HardCurrency")]
    public class HardCurrency : Currency
    {
        [Inject] private readonly Contexts _contexts;

        /// <summary>
        /// Every amount is reported affordable, which matches TryToPay's unconditional success.
        /// </summary>
        public override bool ValidateOwnedCurrencyAmount(int neededValue)
        {
            return true;
        }

        public override void TryToPay(int value, Action successCallback, Action failedCallback)
        {
            if (successCallback != null)
            {
                successCallback();
            }
        }

        public override void AddCurrency(int value, Action addCallback = null)
        {
        }

        public override string GetValueFormat()
        {
            return "{0}";
        }
    }
}
