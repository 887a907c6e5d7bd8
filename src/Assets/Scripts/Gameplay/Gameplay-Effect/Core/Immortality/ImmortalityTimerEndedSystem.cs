/*
 * Ends immortality when the Timer component is removed from the immortality entity. It clears the
 * ImmortalityActive flag and tells every immortality view to remove its indicator.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;

namespace Zalvevex.Effect.Immortality
{
	public class ImmortalityTimerEndedSystem : ReactiveSystem<CoreEntity>
	{
		private readonly Contexts _contexts;
		private readonly IGroup<CoreEntity> _views;

		public ImmortalityTimerEndedSystem(Contexts contexts) : base(contexts.core)
		{
			_contexts = contexts;
			_views = contexts.core.GetGroup(CoreMatcher.ImmortalityView);
		}

		protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
		{
			return context.CreateCollector(CoreMatcher.Timer.Removed());
		}

		protected override bool Filter(CoreEntity entity)
		{
			return entity.isImmortalityActive;
		}

		protected override void Execute(List<CoreEntity> entities)
		{
			var latestTimerEntity = entities.SingleEntity();
			// Skips ending when the entity is being destroyed, or when a timer was set on it again
			// before this system ran, such as by a fresh request.
			if (latestTimerEntity.flagDestroy || latestTimerEntity.hasTimer) return;
			
			_contexts.core.isImmortalityActive = false;
			foreach (var entity in _views)
				entity.immortalityView.instance.RemoveIndicator();
		}
	}
}
