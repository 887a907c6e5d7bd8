/*
 * Pushes the meta next-quest-available date forward when non-forced quest entities or
 * unlimited-quests permanent items are added or replaced. If any entity holds the config's
 * unlimited quests item, the date becomes DateTime.MinValue, which is always in the past.
 * Otherwise each collected entity's claimed time plus the configured claim interval replaces the
 * date when it is later.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex.Inventory.PermanentItems;

namespace Zalvevex.Quests
{
    public class SetNextQuestAvailableDateSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;

        [Zenject.Inject]
        private QuestsConfig _questsConfig;

        public SetNextQuestAvailableDateSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.AnyOf(MetaMatcher.Quest, MetaMatcher.PermanentItem));
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Forced quests are excluded so they don't push the next date back; a permanent item
            // passes only when it is an UnlimitedQuestsItem.
            return (entity.hasQuest && !entity.quest.forced) || (entity.hasPermanentItem && entity.permanentItem.value is UnlimitedQuestsItem);
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            if(HasUnlimitedQuests())
            {
                _contexts.meta.ReplaceNextQuestAvailableDate(System.DateTime.MinValue);
                return;
            }

            // Example: with an interval of 3600 s, a claim at 10:00 gives 11:00, which replaces a
            // stored 10:30 but not a stored 11:15.
            foreach (MetaEntity e in entities)
            {
                //Set next quest available flag if longer than current one
                if (e.claimedTime.value.AddSeconds(_questsConfig.claimQuestInterval) > _contexts.meta.nextQuestAvailableDate.value)
                {
                    _contexts.meta.ReplaceNextQuestAvailableDate(e.claimedTime.value.AddSeconds(_questsConfig.claimQuestInterval));
                }
            }
        }

        private bool HasUnlimitedQuests()
        {
            // Counts entities indexed under the config's unlimited quests item; a single one is
            // enough.
            return _contexts.meta.GetEntitiesWithPermanentItem(_questsConfig.unlimitedQuestsItem).Count > 0;
        }
    }
}
