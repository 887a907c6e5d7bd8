/*
 * Meta-context component holding the object told when the set of currency shop items changes.
 */
using Entitas;

namespace Zalvevex.Purchases
{
    [Meta]
    public class CurrencyShopItemsListener : IComponent
    {
        public ICurrencyShopItemsListener listener;
    }
}
