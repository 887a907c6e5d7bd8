/*
 * Adds one step of progress to a pass-distance-in-biome quest each time the player's TileCoords
 * are set on a tile whose biome equals the biome the quest names for its tier.
 */
using Entitas;
using Zenject;
using RSG;
using Zalvevex.Board;
using Zalvevex.Common;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class PassDistanceInBiomeQuestSystem : QuestHandlerSystem<PassDistanceInBiomeQuest, CoreEntity>
    {
        [Inject]
        private TilePositionIndex _tilesPositionIndex;
        
        public PassDistanceInBiomeQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
        }
        
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.TileCoords));
        
        protected override bool Filter(CoreEntity entity) => entity.isPlayer && entity.hasTileCoords;

        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, PassDistanceInBiomeQuest quest)
        {
            // Reads the tile entity at the player's coordinates from the position index. A missing
            // tile, or one without a Biome component, adds nothing.
            var biome = _tilesPositionIndex.Get(entity.tileCoords.x, entity.tileCoords.y);

            if (biome != null && biome.hasBiome && quest.GetBiome(questEntity.questTier.value) == biome.biome.value)
            {
                questEntity.ReplaceProgress(questEntity.progress.value + 1);
            }
        }
    }
}
