/*
 * Unique coin balance, stored as SecureInt and persisted by CurrencyService.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;

namespace Zalvevex.Inventory.Currency
{
    [Meta]
    [Unique]
    public class CurrencyComponent : IComponent
    {
        public SecureInt value;
    }
}
