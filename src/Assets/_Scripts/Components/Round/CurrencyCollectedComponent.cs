/*
 * Meta-context amount of currency gained during the current round.
 */
using Entitas;
using Zalvevex;

namespace Zalvevex.Round
{
    [Meta]
    public class CurrencyCollectedComponent : IComponent
    {
        public int value;
    }
}
