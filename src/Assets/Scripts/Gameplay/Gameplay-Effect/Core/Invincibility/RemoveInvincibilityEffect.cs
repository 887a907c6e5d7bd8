/*
 * Ends invincibility when an invincible entity loses its cycles timer or the player is killed, by
 * clearing the core context's invincibility flag and resetting every invincibility view indicator
 * to zero.
 */
using System.Collections.Generic;
using Entitas;


namespace Zalvevex.Effect.Invincibility
{
    public class RemoveInvincibilityEffect : MultiReactiveSystem<CoreEntity, Contexts>
    {
        private readonly IGroup<CoreEntity> _views;
        private readonly CoreContext _core;

        public RemoveInvincibilityEffect(Contexts contexts) : base(contexts)
        {
            _views = contexts.core.GetGroup(CoreMatcher.InvincibilityView);
            _core = contexts.core;
        }

        protected override ICollector[] GetTrigger(Contexts contexts)
        {
            return new ICollector[]
            {
                contexts.core.CreateCollector(CoreMatcher.Killed),
                contexts.core.CreateCollector(CoreMatcher.CyclesTimer.Removed()),
            };
        }

        protected override bool Filter(CoreEntity entity)
        {
            // Since && binds tighter than ||, this reads as (invincible and timer gone) or (player
            // killed).
            return entity.isInvincibilityActive && !entity.hasCyclesTimer || entity.isPlayer && entity.hasKilled;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            // Only the first collected entity is checked; if it is flagged for destruction or has
            // a timer again, the whole batch is skipped.
            var latestTimerEntity = entities[0];

            if (latestTimerEntity.flagDestroy || latestTimerEntity.hasCyclesTimer) return;
            
            _core.isInvincibilityActive = false;
            foreach (var entity in _views)
                entity.invincibilityView.instance.UpdateIndicator(0);
        }
    }
}
