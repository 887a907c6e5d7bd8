/*
 * For each Damage entity marked DamageNeutralized that carries a damage type, tells every UI
 * NeutralizeDamageView the damage type and the world position of the damage source. The source may
 * be a core or a tiles entity; any other source gives Vector3.zero, which skips the notification.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using UnityEngine;

namespace Zalvevex.Combat
{
    public class NeutralizeDamageSystem : ReactiveSystem<CoreEntity>
    {
        private readonly IGroup<UiEntity> _damageNeutralizeViews;

        public NeutralizeDamageSystem(Contexts contexts) : base(contexts.core)
        {
            _damageNeutralizeViews = contexts.ui.GetGroup(UiMatcher.NeutralizeDamageView);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Damage, CoreMatcher.DamageNeutralized));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasDamage && entity.isDamageNeutralized && entity.hasDamageType;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                UpdateViews(entity);
            }
        }

        private void UpdateViews(CoreEntity e)
        {
            var position = DeterminePosition(e);
            
            // Vector3.zero also means no position, so a source standing exactly at the origin
            // produces no notification either.
            if (position == Vector3.zero)
            {
                return;
            }

            foreach (var viewEntity in _damageNeutralizeViews)
            {
                viewEntity.neutralizeDamageView.instance.DamageNeutralized(e.damageType.value, position);
            }
        }

        /// <summary>
        /// Both kinds of source must have a Position component, because it is read without a check.
        /// </summary>
        private Vector3 DeterminePosition(CoreEntity e)
        {
            var position = Vector3.zero;
            if (e.damage.source is CoreEntity)
            {
                position = (e.damage.source as CoreEntity).position.value;
            }
            else if (e.damage.source is TilesEntity)
            {
                position = (e.damage.source as TilesEntity).position.value;
            }

            return position;
        }
    }
}
