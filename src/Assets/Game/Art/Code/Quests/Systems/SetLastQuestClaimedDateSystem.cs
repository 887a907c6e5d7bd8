/*
 * Keeps the meta last-quest-claimed date at the latest claimed time of any quest entity that gains
 * or changes a claimed time; an earlier claim never moves it back.
 */
using Entitas;
using System.Collections.Generic;

namespace Zalvevex.Quests
{
    public class SetLastQuestClaimedDateSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;

        public SetLastQuestClaimedDateSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.Quest, MetaMatcher.ClaimedTime));
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasQuest && entity.hasClaimedTime;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (MetaEntity e in entities)
            {
                // Requires lastQuestClaimedDate to exist already. Example: stored 12:00, a batch
                // with claims at 11:00 and 12:30 leaves 12:30; an equal time causes no replace.
                if (e.claimedTime.value > _contexts.meta.lastQuestClaimedDate.value)
                {
                    _contexts.meta.ReplaceLastQuestClaimedDate(e.claimedTime.value);
                }
            }
        }
    }
}
