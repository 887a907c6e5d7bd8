/*
 * Tells every entity holding a NewUnlockedBiomeListener, such as BiomeUnlockedIndicatorBehaviour,
 * that a biome was just unlocked. UnlockBiomeSystem triggers this by replacing the unique
 * NewUnlockedBiome component, which the collector picks up like an add.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Board
{
    public class NotifyNewBiomeUnlockedListenersSystem : ReactiveSystem<MetaEntity>
    {
        private IGroup<MetaEntity> _listeners;

        public NotifyNewBiomeUnlockedListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _listeners = contexts.meta.GetGroup(MetaMatcher.NewUnlockedBiomeListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.NewUnlockedBiome);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasNewUnlockedBiome;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The group is live, so any listener registered before Execute runs is called, once
            // per collected entity.
            foreach (MetaEntity entity in entities)
                foreach (MetaEntity listener in _listeners)
                    listener.newUnlockedBiomeListener.listener.OnNewBiomeUnlocked(entity.newUnlockedBiome.value);
        }
    }
}
