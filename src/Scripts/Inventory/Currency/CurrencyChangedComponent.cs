/*
 * One-off event holding the balance before and after a change.
 */
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    [Meta]
    public class CurrencyChangedComponent : IComponent
    {
        public int fromValue;
        public int toValue;
    }
}
