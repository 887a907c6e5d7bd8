/*
 * Abstract base for currencies, defining affordability checks, callback-driven payment, balance
 * top-ups and price formatting.
 */
using System;
using UnityEngine;

namespace Zalvevex.Purchases
{
    public abstract class Currency : ScriptableObject, ICurrencyPaymentHandler, IAddCurrencyHandler
    {
        public abstract bool ValidateOwnedCurrencyAmount(int neededValue);
        public abstract void TryToPay(int value, Action succesCallback, Action failedCallback);
        public abstract void AddCurrency(int value, Action addCallback = null);
        /// <summary>
        /// Price passes the result to string.Format with the amount as argument {0}.
        /// </summary>
        public abstract string GetValueFormat();
    }
}
