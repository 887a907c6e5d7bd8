/*
 * Entitas component, generated into the Core context, holding an entity's ICurrencyView.
 */
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    [Core]
    public class CurrencyViewComponent : IComponent
    {
        public ICurrencyView instance;
    }
}
