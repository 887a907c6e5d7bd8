/*
 * Request that adds chance to the unique LootCoinChance.
 */
using Entitas;

namespace Zalvevex.Effect.LootCoin
{
    [Requests]
    public class LootCoinChanceRequestComponent : IComponent
    {
        public float chance;
    }
}
