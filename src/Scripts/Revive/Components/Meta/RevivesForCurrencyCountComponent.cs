/*
 * Unique meta-context integer counting revives paid for with currency.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Revive
{
    [Meta]
    [Unique]
    public class RevivesForCurrencyCountComponent : IComponent
    {
        public int value;
    }
}
