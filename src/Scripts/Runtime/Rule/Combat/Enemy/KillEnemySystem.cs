/*
 * Flags each enemy that gains a Killed component for destruction. RemoveLevelViewSystem reacts to
 * that Destroy flag and tears down the enemy's level view.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Combat
{
    public class KillEnemySystem : ReactiveSystem<CoreEntity>
    {
        public KillEnemySystem(Contexts contexts) : base(contexts.core)
        {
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
            foreach (var entity in entities)
            {
                entity.flagDestroy = true;
            }
        }
    }
}
