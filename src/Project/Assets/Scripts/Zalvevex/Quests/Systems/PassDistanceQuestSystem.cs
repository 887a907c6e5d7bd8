/*
 * Counts player tile moves for pass-distance quests. Each time the player's TileCoords are added
 * or replaced, every unfinished quest of that type gains one.
 */
using Entitas;
using Zenject;
using Zalvevex.Board;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class PassDistanceQuestSystem : QuestHandlerSystem<PassDistanceQuest, CoreEntity>
    {
        [Inject]
        private BoardConfig _boardConfig;
        
        public PassDistanceQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
        }
        
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.TileCoords));
        
        protected override bool Filter(CoreEntity entity) => entity.isPlayer && entity.hasTileCoords;

        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, PassDistanceQuest quest)
        {
            // A position at tile (0, 0) never counts toward distance, whatever tile the player
            // came from.
            if (entity.tileCoords.x == 0 && entity.tileCoords.y == 0)
            {
                return;
            }
            
            questEntity.ReplaceProgress(questEntity.progress.value + 1);
        }
    }
}
