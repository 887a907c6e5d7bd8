/*
 * Meta-context component holding the object told when permanent shop items change.
 */
using Entitas;

namespace Zalvevex.Purchases
{
    [Meta]
    public class PermanentShopItemsListener : IComponent
    {
        public IPermanentShopItemsListener listener;
    }
}
