/*
 * Turns Damage entities into kills. For each collected damage entity that is not flagged for
 * destruction or neutralized and whose target is a core entity, the target gets a Killed component
 * carrying the damage type, or null, and the damage entity is consumed.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Combat
{
    public class ApplyDamageSystem : ReactiveSystem<CoreEntity>
    {
        public ApplyDamageSystem(Contexts contexts) : base(contexts.core)
        {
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
                if (entity.hasDamage && entity.damage.target != null && entity.damage.target is CoreEntity 
                    && !entity.isDamageNeutralized)
                {
                    var targetEntity = (CoreEntity) entity.damage.target;
                    // A disabled or already-destroyed target is not killed, but the damage entity
                    // is still consumed below.
                    if (targetEntity.isEnabled && !targetEntity.flagDestroy)
                    {
                        targetEntity
                            .ReplaceKilled(entity.hasDamageType ? entity.damageType.value : null); 
                    }
                    // This runs only inside the branch, so neutralized damage entities are left
                    // unflagged by this system.
                    entity.flagDestroy = true;
                }
            }
        }
    }
}
