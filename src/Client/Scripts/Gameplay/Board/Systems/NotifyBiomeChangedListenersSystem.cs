/*
 * Forwards changes of the meta context's unique CurrentBiome component to every entity holding a
 * BiomeChangedListener. The collector picks up the component being added or replaced, for example
 * by ResetBiomeSystem or UpdateBiomeSystem.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Board
{
    public class NotifyBiomeChangedListenersSystem : ReactiveSystem<MetaEntity>
    {
        private IGroup<MetaEntity> _listeners;

        public NotifyBiomeChangedListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _listeners = contexts.meta.GetGroup(MetaMatcher.BiomeChangedListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrentBiome);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasCurrentBiome;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Each listener is called once per collected entity with that entity's current biome;
            // with no listeners nothing happens.
            foreach (MetaEntity entity in entities)
                foreach (MetaEntity listener in _listeners)
                    listener.biomeChangedListener.listener.OnBiomeChanged(entity.currentBiome.value);
        }
    }
}
