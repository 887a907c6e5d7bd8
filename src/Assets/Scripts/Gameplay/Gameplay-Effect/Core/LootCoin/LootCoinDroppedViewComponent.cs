/*
 * Core component holding a view that is told the world position where a loot coin dropped.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.LootCoin
{
    [Core]
    public class LootCoinDroppedViewComponent : IComponent
    {
        public ILootCoinDroppedView instance;
    }

    public interface ILootCoinDroppedView
    {
        void LootCoinDropped(UnityEngine.Vector3 position);
    }
}
