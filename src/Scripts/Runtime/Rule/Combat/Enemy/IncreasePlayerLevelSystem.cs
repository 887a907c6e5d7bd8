/*
 * Raises the player's level by one for each enemy that gains a Killed component. Kills collected
 * in one batch are added together, e.g. a level of 3 with two enemies killed becomes 5.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;

namespace Zalvevex.Combat
{
    public class IncreasePlayerLevelSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;

        public IncreasePlayerLevelSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(
                CoreMatcher.AllOf(
                    CoreMatcher.Enemy, 
                    CoreMatcher.Killed));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isEnemy && entity.hasKilled;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            var player = _contexts.core.playerEntity;
            // The player entity must exist and have a Level, since it is read without checks.
            var level = new SecureInt((int)player.level.value + entities.Count);
            player.ReplaceLevel(level);
        }
    }
}
