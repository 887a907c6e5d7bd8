/*
 * Shows a coin drop for enemies killed after being flagged LootCoinDropped. Each batch picks one
 * position and passes it to every registered loot-coin view. It then takes a coin prefab from the
 * object pool, places it at that position and plays its DroppedCoinBehaviour. The coin goes back
 * to the pool when that behaviour calls back.
 */
using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using Zalvevex.Combat;
using Zalvevex.Common;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Effect.LootCoin
{
    public class UpdateLootDropViewSystem: ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;
        private readonly IGroup<CoreEntity> _views;
        
        [Inject] private readonly CombatUIConfig _uiConfig;
        [Inject] private readonly ObjectPoolService _objectPoolService;

        public UpdateLootDropViewSystem(Contexts contexts): base(contexts.core)
        {
            _contexts = contexts;
            _views = contexts.core.GetGroup(CoreMatcher.LootCoinDroppedView);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Enemy, CoreMatcher.Killed, CoreMatcher.Actor, CoreMatcher.LootCoinDropped));
        }

        protected override bool Filter(CoreEntity entity)
        {
            // The filter also requires EnemyType, which the trigger does not, so killed enemies
            // without an enemy type are ignored.
            return entity.isEnemy && entity.hasKilled && entity.hasEnemyType && entity.hasActor && entity.isLootCoinDropped;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            // Only the first enemy in the batch is used. If two flagged enemies die in the same
            // frame, the views and the single spawned coin appear only at the first one's
            // position.
            var enemyDeath = FindEnemyEntity(entities);

            if (enemyDeath == null)
            {    // in case we are granting coins from a weapon but never hit an enemy, use the player for this view
                enemyDeath = _contexts.core.playerEntity;
            }
            
            foreach (var view in _views)
            {
                view.lootCoinDroppedView.instance.LootCoinDropped(enemyDeath.position.value);
            }
            
            SpawnCoin(enemyDeath.position.value);
        }

        private CoreEntity FindEnemyEntity(List<CoreEntity> entities)
        {
            CoreEntity entityEnemy = null;
            
            foreach (var coreEntity in entities)
            {
                if (coreEntity.isEnemy)
                {
                    entityEnemy = coreEntity;
                    break;
                }
            }

            return entityEnemy;
        }

        private void SpawnCoin(Vector3 position)
        {
            // The pooled coin is handed back through the completion callback, so the pool owns it
            // again once the animation ends and nothing else needs to destroy it.
            var coin = _objectPoolService.Create(_uiConfig.coinDroppedPrefab);
            coin.transform.position = position;
            coin.GetComponent<DroppedCoinBehaviour>().Play(() =>
                {
                    _objectPoolService.Destroy(coin);
                    
                }
            );
        }
    }
}
