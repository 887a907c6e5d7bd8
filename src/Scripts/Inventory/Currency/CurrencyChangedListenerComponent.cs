/*
 * Holds an object to be told of each balance change.
 */
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    [Meta]
    public class CurrencyChangedListenerComponent : IComponent
    {
        public ICurrencyChangedListener listener;
    }
}
