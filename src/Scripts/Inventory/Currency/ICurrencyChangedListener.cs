/*
 * Callback contract receiving a currency amount's previous and new integer values.
 */
namespace Zalvevex.Inventory.Currency
{
    public interface ICurrencyChangedListener
    {
        void OnCurrencyChanged(int oldValue, int newValue);
    }
}
