/*
 * Notifies every entity holding an UnlockedBiomeListener whenever an UnlockedBiome component is
 * added or replaced. Unlike the unique current biome, many meta entities can carry UnlockedBiome,
 * as SaveUnlockedBiomeSystem reads them as a group.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Board
{
    public class NotifyBiomeUnlockedListenersSystem : ReactiveSystem<MetaEntity>
    {
        private IGroup<MetaEntity> _listeners;

        public NotifyBiomeUnlockedListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _listeners = contexts.meta.GetGroup(MetaMatcher.UnlockedBiomeListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.UnlockedBiome);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasUnlockedBiome;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // This nested loop gives, for example, six OnBiomeUnlocked calls for two collected
            // entities and three listeners, each call passing the collected entity's own biome.
            foreach (MetaEntity entity in entities)
                foreach (MetaEntity listener in _listeners)
                    listener.unlockedBiomeListener.listener.OnBiomeUnlocked(entity.unlockedBiome.value);
        }
    }
}
