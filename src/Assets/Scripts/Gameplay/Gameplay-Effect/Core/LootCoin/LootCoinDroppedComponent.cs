/*
 * Flag on a core entity marking that a loot coin was dropped.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.LootCoin
{
    
    [Core]
    public class LootCoinDroppedComponent : IComponent
    {
    }
}
