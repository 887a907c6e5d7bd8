/*
 * Contract for anything that takes a new currency value as an int.
 */
namespace Zalvevex.Inventory.Currency
{
    public interface ICurrencyView
    {
        void SetCurrency(int value);
    }
}
