/*
 * Joins the meta level, currency and permanent item features into one feature, added in that
 * order.
 */
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.MetaLevel;
using Zalvevex.Inventory.PermanentItems;

namespace Zalvevex.Inventory
{
    public class InventorySystem : InjectableFeature
    {
        public InventorySystem(Contexts contexts)
        {
            Add(new MetaLevelSystem(contexts));
            Add(new CurrencySystem(contexts));
            Add(new PermanentItemsSystem(contexts));
        }
    }
}
