/*
 * Contract to add an amount of currency, with an optional Action callback defaulting to null.
 */
using System;

namespace Zalvevex.Purchases
{
    public interface IAddCurrencyHandler
    {
        void AddCurrency(int value, Action addCallback = null);
    }
}
