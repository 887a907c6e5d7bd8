/*
 * Receives the array of currency shop item entities when they change.
 */
namespace Zalvevex.Purchases
{
    public interface ICurrencyShopItemsListener
    {
        void OnCurrencyShopItemsChanged(MetaEntity[] currencyShopItems);
    }
}
