/*
 * Receives the array of permanent shop item entities when they change.
 */
namespace Zalvevex.Purchases
{
    public interface IPermanentShopItemsListener
    {
        void OnPermanentShopItemsChanged(MetaEntity[] permanentShopItems);
    }
}
