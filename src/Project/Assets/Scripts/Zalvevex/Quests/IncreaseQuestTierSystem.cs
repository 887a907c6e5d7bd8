/*
 * Raises a quest's tier when a quest entity is flagged for destruction. The system finds another
 * entity in the QuestTier group whose quest asset has the same name and adds one to that entity's
 * tier, up to the asset's highest tier. The destroyed entity serves only as the name key.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;
using Zenject;

namespace Zalvevex.Quests
{
    public class IncreaseQuestTierSystem : ReactiveSystem<MetaEntity>
    {
        [Inject]
        private QuestsConfig _questConfig;
        
        private Contexts _contexts;
        private IGroup<MetaEntity> _questsTiersGroup;

        public IncreaseQuestTierSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _questsTiersGroup = _contexts.meta.GetGroup(MetaMatcher.QuestTier);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) =>
            context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.Quest, MetaMatcher.Destroy));

        protected override bool Filter(MetaEntity entity) => entity.hasQuest && entity.flagDestroy;

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var entity in entities)
            {
                // Excludes the destroyed entity itself, so its own tier is never raised. Only the
                // first matching entity is changed.
                var questTier = _questsTiersGroup.GetEntities()
                    .FirstOrDefault(qt => qt != entity && qt.questAsset.asset.name == entity.questAsset.asset.name);
                if (questTier == null || questTier.questTier.value >= questTier.questAsset.asset.GetHighestTier())
                {
                    continue;
                }

                questTier.ReplaceQuestTier(questTier.questTier.value + 1);
            }
        }
    }
}
