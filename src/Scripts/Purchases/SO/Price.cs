/*
 * Pairs a currency with an amount and delegates payment, affordability and formatting to that
 * currency.
 */
using System;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    [Serializable]
    public class Price
    {
        public Currency currency;
        public int value;

        public void TryToPay(Action succesCallback, Action failedCallback)
        {
            currency.TryToPay(value, succesCallback, failedCallback);
        }

        public string GetPriceString()
        {
            // For example, soft currency with value 50 gives "50<sprite name=coin>".
            return string.Format(currency.GetValueFormat(), value);
        }

        public string GetPriceString(bool isAffordable, Color unaffordableColor)
        {
            // Wraps the text in a rich-text color tag: white when affordable, otherwise the given
            // color as six hex digits, so red gives FF0000.
            return string.Format("<color=#{0}>{1}</color>",
                isAffordable ? ColorUtility.ToHtmlStringRGB(Color.white) : ColorUtility.ToHtmlStringRGB(unaffordableColor),
                string.Format(currency.GetValueFormat(), value));
        }

        public bool IsAffordable()
        {
            return currency.ValidateOwnedCurrencyAmount(value);
        }
    }
}
