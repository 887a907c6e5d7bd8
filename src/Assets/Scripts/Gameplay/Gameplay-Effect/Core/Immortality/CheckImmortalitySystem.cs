/*
 * While the unique ImmortalityActive flag is set, marks new damage entities aimed at the player as
 * neutralized if their type is in the immortality config's ProtectsFrom list. Damage already
 * neutralized, for example by an extra life, is filtered out. Nothing else about the damage is
 * changed.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Combat;
using Zenject;

namespace Zalvevex.Effect.Immortality
{
	public class CheckImmortalitySystem : ReactiveSystem<CoreEntity>
	{
		private readonly Contexts _contexts;
		[Inject] private EffectsConfig _effectsConfig;

		public CheckImmortalitySystem(Contexts contexts) : base(contexts.core)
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
			if (!_contexts.core.isImmortalityActive || !ValidDamageType(e.damageType) || !TargetIsPlayer(e)) return;
			ModifyDamageEntity(e);
		}

		private bool TargetIsPlayer(CoreEntity e)
		{
			// The type check before the cast keeps a non-CoreEntity target from throwing.
			return e.damage.target != null && e.damage.target is CoreEntity && ((CoreEntity) e.damage.target).isPlayer;
		}

		private void ModifyDamageEntity(CoreEntity e)
		{
			e.isDamageNeutralized = true;
		}
		
		private bool ValidDamageType(DamageTypeComponent damageTypeComponent)
		{
			return damageTypeComponent != null && _effectsConfig.ImmortalityConfig.ProtectsFrom.Contains(damageTypeComponent.value);
		}
	}
}
