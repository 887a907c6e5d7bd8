/*
 * Resolves EnemyCollision entities into Damage entities. Each collision entity is consumed, its
 * enemy is looked up by actor, and a level comparison with the player decides which side is
 * damaged. ApplyDamageSystem then turns that Damage entity into a Killed component on the target.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Combat
{
    public class PlayerEnemyCollisionSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;

        public PlayerEnemyCollisionSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.EnemyCollision);
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasEnemyCollision;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            var playerEntity = _contexts.core.playerEntity;
            foreach (var entity in entities)
            {
                ProcessCollisionEntity(playerEntity, entity);
            }
        }

        private void ProcessCollisionEntity(CoreEntity playerEntity, CoreEntity collisionEntity)
        {
            // The collision entity is consumed first, so it is discarded even when the checks
            // below return early.
            collisionEntity.flagDestroy = true;
            
            var enemyEntity = _contexts.core.GetEntityWithActor(collisionEntity.enemyCollision.enemyActor);
            
            // Enemies that are missing, disabled, being destroyed, without a level or already
            // killed cause no damage.
            if (enemyEntity == null
                || !enemyEntity.isEnabled 
                || enemyEntity.flagDestroy 
                || !enemyEntity.hasLevel 
                || enemyEntity.hasKilled)
            {
                return;
            }
            
            // The player wins ties, so an enemy of level 3 against a player of level 3 is damaged.
            // The enemy is also damaged whenever the other actor is not the player's actor.
            if ((int) enemyEntity.level.value <= (int) playerEntity.level.value
                || collisionEntity.enemyCollision.otherActor != playerEntity.actor.instance)
            {
                _contexts.core.CreateEntity()
                    .AddDamage(playerEntity, enemyEntity);
            }
            else
            {
                // Only this branch damages the player, and the enemy's damage type is passed along
                // so player-killed listeners receive it. Damage to the enemy carries no type, so
                // its Killed value is null.
                var damageEntity = _contexts.core.CreateEntity();
                damageEntity.AddDamage(enemyEntity, playerEntity);
                
                if (enemyEntity.hasDamageType)
                {
                    damageEntity.AddDamageType(enemyEntity.damageType.value);
                }
            }
        }
    }
}
