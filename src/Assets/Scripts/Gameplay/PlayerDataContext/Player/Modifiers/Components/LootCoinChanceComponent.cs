/*
 * Unique core value holding the accumulated loot-coin chance.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.LootCoin
{
    [Core, Unique]
    public class LootCoinChanceComponent : IComponent
    {
        public float value;
    }
}
