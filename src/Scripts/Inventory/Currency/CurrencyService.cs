/*
 * Reads and changes the coin balance in the meta context. Every change creates a CurrencyChanged
 * event entity holding the old and new values and replaces the unique currency component. It also
 * saves the new balance to storage under the key that LoadCurrencyOnStartSystem reads back.
 */
using System;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class CurrencyService
    {
        private readonly Contexts _contexts;

        [Inject] private readonly IStorageService _storageService;

        protected CurrencyService(Contexts contexts)
        {
            _contexts = contexts;
        }

        public bool IsAffordable(int price)
        {
            return (int) _contexts.meta.currency.value >= price;
        }

        public void SpendCurrency(int price)
        {
            if (IsAffordable(price))
            {
                ChangeCurrency(-price);
            }
            else
            {
                // Spending more than the balance throws and leaves the balance unchanged.
                throw new NotEnoughMoneyException();
            }
        }

        public void AddCurrency(int value)
        {
            ChangeCurrency(value);
        }

        public int OwnedSCCurrency()
        {
            return (int) _contexts.meta.currency.value;
        }

        private void ChangeCurrency(int value)
        {
            var prevVal = (int) _contexts.meta.currency.value;
            // Example: with a balance of 100, SpendCurrency(30) passes -30 and gives nextVal 70.
            // AddCurrency passes its value unchecked, so a negative argument lowers the balance.
            var nextVal = prevVal + value;
            var changedEnitity = _contexts.meta.CreateEntity();
            changedEnitity.AddCurrencyChanged((int) _contexts.meta.currency.value, nextVal);
            _contexts.meta.ReplaceCurrency(new SecureInt(nextVal));
            _storageService.SetInt("tbs.meta.currency", nextVal);
        }
    }

    public class NotEnoughMoneyException : Exception
    {
        public override string ToString()
        {
            return "Not enough money!";
        }
    }
}
