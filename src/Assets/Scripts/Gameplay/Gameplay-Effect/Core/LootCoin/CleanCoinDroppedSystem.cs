/*
 * Flags every entity that gains LootCoinDropped for destruction. Setting flagDestroy leaves the
 * LootCoinDropped flag in place, so AddDroppedCoinSystem, which runs later in LootCoinSystem,
 * still counts the coin.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Effect.LootCoin
{
    public class CleanCoinDroppedSystem : ReactiveSystem<CoreEntity>
    {
        public CleanCoinDroppedSystem(Contexts contexts) : base(contexts.core)
        {
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.LootCoinDropped);
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isLootCoinDropped;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
                entity.flagDestroy = true;
        }
    }
}
