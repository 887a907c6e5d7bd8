/*
 * Adds one to the player's EnemiesKilledCount for each killed entity that is not the player,
 * whether or not it is flagged as an enemy. For example, a count of 4 with three kills in one
 * batch becomes 7.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;

namespace Zalvevex.Combat
{
    public class IncrementEnemiesKilledCountSystem : ReactiveSystem<CoreEntity>
    {
        private Contexts _contexts;
        public IncrementEnemiesKilledCountSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Killed).NoneOf(CoreMatcher.Player));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasKilled && !entity.isPlayer;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            var playerEntity = _contexts.core.playerEntity;
            var count = playerEntity.enemiesKilledCount.value;
            // The loop only counts the batch, so the result equals the previous count plus
            // entities.Count.
            foreach (var clientEntity in entities)
            {
                count++;
            }
            _contexts.core.playerEntity.ReplaceEnemiesKilledCount(count);
        }
    }
}
