/*
 * Advances destructible quests when a core entity collides with a tile whose destructible type
 * matches the type the quest defines for its current tier.
 */
using Entitas;
using Zenject;
using RSG;
using Zalvevex.Common;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class DestructibleQuestSystem : QuestHandlerSystem<DestructibleQuest, CoreEntity>
    {
        private readonly Contexts _contexts;

        public DestructibleQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.Collision);

        /// <summary>
        /// An entity may pass through either branch of this filter. Only the collision branch can
        /// lead to progress, because HandleQuest returns early when there is no Collision.
        /// </summary>
        protected override bool Filter(CoreEntity entity) => entity.hasCollision || entity.hasDamage && entity.isDamageNeutralized
                                                             && entity.damage.target != null && entity.damage.source is TilesEntity;

        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, DestructibleQuest quest)
        {
            if (!entity.hasCollision)
            {
                return;
            }
            
            // Finds the tile entity for the collided object through the tiles Actor index.
            // Collisions with objects that have no tile entity give null and are ignored.
            var collisionTileEntity = _contexts.tiles.GetEntityWithActor(entity.collision.collidedObject);

            if (collisionTileEntity == null)
            {
                return;
            }

            if (!collisionTileEntity.hasDestructibleType)
            {
                return;
            }

            if (collisionTileEntity.destructibleType.instance == null)
            {
                return;
            }

            // The tile's type is compared by reference with the quest's type for the quest
            // entity's tier, so a type from another tier never counts.
            if (collisionTileEntity.destructibleType.instance != quest.GetDestructibleType(questEntity.questTier.value))
            {
                return;
            }

            questEntity.ReplaceProgress(questEntity.progress.value + 1);
        }
    }
}
