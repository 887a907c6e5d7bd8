/*
 * While the unique InvincibilityActive flag is set, reflects damage aimed at the player back at
 * its source. For each new damage entity that is not neutralized and has a type in the
 * invincibility config's ProtectsFrom list, it swaps source and target in place when the target is
 * the player. The damage then hits whoever dealt it.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Combat;
using Zenject;

namespace Zalvevex.Effect.Invincibility
{
    public class CheckInvincibilitySystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;
        
        [Inject] private EffectsConfig _effectsConfig;

        public CheckInvincibilitySystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.Damage);
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasDamage && entity.hasDamageType && !entity.isDamageNeutralized;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
                ProcessDamage(entity);
        }


        private void ProcessDamage(CoreEntity e)
        {
            if (!_contexts.core.isInvincibilityActive || !ValidDamageType(e.damageType)) return;
            ModifyDamageEntity(e);
        }

        private void ModifyDamageEntity(CoreEntity e)
        {
            var source = e.damage.source;
            var target = e.damage.target;

            // Damage whose target is not the player passes unchanged, even while invincibility is
            // active.
            if (target is CoreEntity && ((CoreEntity) target).isPlayer)
            {
                // The fields are swapped on the existing component without Replace, so Entitas
                // raises no change event for this edit.
                e.damage.source = target;
                e.damage.target = source;
            }
        }
        
        private bool ValidDamageType(DamageTypeComponent damageTypeComponent)
        {
            return damageTypeComponent != null && _effectsConfig.InvincibilityConfig.ProtectsFrom.Contains(damageTypeComponent.value);
        }
    }
}
