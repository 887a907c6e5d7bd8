/*
 * Reacts to damage entities and, when a loot coin chance is set on the core context, rolls once
 * per hit on an enemy. A successful roll flags that enemy with LootCoinDropped.
 * UpdateLootDropViewSystem's trigger waits for that flag once the enemy is also killed.
 */
using System.Collections.Generic;
using Zalvevex.Combat;
using Zenject;
using Entitas;
using UnityEngine;

namespace Zalvevex.Effect.LootCoin
{
    public class DrawLootCoinSystem : ReactiveSystem<CoreEntity>
    {
        [Inject] private EffectsConfig _effectsConfig;
        
        private readonly Contexts _contexts;

        public DrawLootCoinSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.Damage);
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasDamage;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            // A missing chance component counts as zero, which turns the roll off for the whole
            // batch. The check runs once per batch, not once per entity.
            var chance = _contexts.core.hasLootCoinChance ? _contexts.core.lootCoinChance.value : 0;
            if (chance == 0)
            {
                return;
            }
            
            for (int i = 0; i < entities.Count; i++)
            {
                var damageEntity = entities[i];
                
                if (!TargetIsEnemy(damageEntity))
                    continue;

                DrawCoin(chance, damageEntity.damage.target);
                
            }
        }

        private bool TargetIsEnemy(CoreEntity coreEntity)
        {
            // The damage target is only an IEntity, so it must be a CoreEntity flagged isEnemy;
            // hits on anything else never roll.
            return coreEntity.damage.target is CoreEntity && (coreEntity.damage.target as CoreEntity).isEnemy;
        }

        private void DrawCoin(float chance, IEntity target)
        {
            // Random.value lies in [0, 1], so a chance of 0.25 succeeds on about one roll in four.
            // Several hits on one enemy each roll, but they all set the same boolean flag.
            if (UnityEngine.Random.value <= chance)
            {
                (target as CoreEntity).isLootCoinDropped = true;
            }
        }
    }
}
