/*
 * Vibrates the handheld device once for each collected Damage entity that targets the current
 * player entity and is not flagged for destruction. Because ApplyDamageSystem flags each damage
 * entity it applies, this filter drops such entities if that system has already executed on them.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.Combat
{
    public class VibrateDeviceOnPlayerDamagedSystem : ReactiveSystem<CoreEntity>
    {
        private Contexts _contexts;

        public VibrateDeviceOnPlayerDamagedSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.Damage);
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasDamage && !entity.flagDestroy;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                if (entity.hasDamage && entity.damage.target == _contexts.core.playerEntity)
                {
                    Handheld.Vibrate();
                }
            }
        }
    }
}
