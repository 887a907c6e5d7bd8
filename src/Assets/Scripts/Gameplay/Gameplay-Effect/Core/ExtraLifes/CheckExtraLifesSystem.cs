/*
 * Spends one extra life to cancel a damage entity aimed at a core entity that still has lives
 * left. For each new damage entity that is not yet neutralized and has a type in the extra-life
 * config's ProtectsFrom list, it decrements the target's ExtraLifes and marks the damage
 * neutralized so other checks skip it. It then posts an immortality request lasting 1f.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Combat;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.ExtraLifes
{
    public class CheckExtraLifesSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;

        [Inject] private EffectsConfig _effectsConfig;

        public CheckExtraLifesSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.Damage);
        }

        protected override bool Filter(CoreEntity entity)
        {
            // Damage already neutralized by another effect never costs a life.
            return entity.hasDamage && entity.hasDamageType && !entity.isDamageNeutralized;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
                ProcessDamage(entity);
        }

        private void ProcessDamage(CoreEntity e)
        {
            if (!ValidDamageTarget(e.damage) || !ValidDamageType(e.damageType)) return;
            
            var target = (CoreEntity) e.damage.target;
            
            if (NoExtraLife(target))
                return;
            
            RemoveLife(target);
            ModifyDamageEntity(e);
            
            // The 1f duration is read by ConsumeImmortalityRequestSystem, which replaces the
            // immortality timer with it.
            _contexts.requests.CreateEntity().AddImmortalityRequest(1f);
        }

        private void ModifyDamageEntity(CoreEntity e)
        {
            e.isDamageNeutralized = true;
        }

        private static bool NoExtraLife(CoreEntity target)
        {
            // A target without the ExtraLifes component counts as 0 lives, so it is left untouched
            // and the damage goes through.
            var extraLifes = target.hasExtraLifes ? target.extraLifes.amount : 0;
            return extraLifes <= 0;
        }

        private void RemoveLife(CoreEntity target)
        {
            target.ReplaceExtraLifes(target.extraLifes.amount - 1);
        }

        private bool ValidDamageTarget(DamageComponent damage)
        {
            return damage.target != null && damage.target is CoreEntity;
        }

        private bool ValidDamageType(DamageTypeComponent damageTypeComponent)
        {
            return damageTypeComponent != null && _effectsConfig.ExtraLifeConfig.ProtectsFrom.Contains(damageTypeComponent.value);
        }
    }
}
