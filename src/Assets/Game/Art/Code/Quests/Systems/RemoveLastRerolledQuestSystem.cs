/*
 * Clears the meta context's single last-rerolled-quest marker once any entity gains both quest and
 * progress components. The collector gathers those entities, the filter drops them unless the
 * marker still exists, and one removal then covers the whole batch.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex.Quests;

namespace Zalvevex.Quests
{
    public class RemoveLastRerolledQuest : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;

        public RemoveLastRerolledQuest(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.Quest, MetaMatcher.Progress));
        }

        protected override bool Filter(MetaEntity entity)
        {            
            // Checking the context's marker here means Execute runs only when something survives
            // the filter, so the removal in Execute has a marker to remove.
            return _contexts.meta.hasLastRerolledQuest && entity.hasQuest && entity.hasProgress;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The collected entities are not inspected, since any one of them is enough to clear
            // the marker.
            _contexts.meta.RemoveLastRerolledQuest();
        }
    }
}
