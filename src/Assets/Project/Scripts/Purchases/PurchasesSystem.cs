/*
 * Groups the in-app, permanent shop, currency shop and coin ad features, which are added in this
 * order.
 */
namespace Zalvevex.Purchases
{
    public class PurchasesSystem : InjectableFeature
    {
        public PurchasesSystem (Contexts contexts)
        {
            Add (new InAppSystem (contexts));
            Add (new PermanentShopItemsSystem (contexts));
            Add (new CurrencyShopItemsSystem (contexts));
            Add (new CoinsAdSystem (contexts));
        }
    }
}
