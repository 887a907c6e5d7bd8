/*
 * Converts each entity flagged TDRunEnd into a run-end event built from current game state, queues
 * it through TDService and flags the entity for destruction.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class AddRunEndEventSystem : ReactiveSystem<AnalyticsEntity>
	{
		[Inject]
		private readonly TDService _service;

		[Inject]
		private readonly TDRunEndEventBuilderService _builder;

		public AddRunEndEventSystem(Contexts contexts) : base(contexts.analytics)
		{
		}

		protected override ICollector<AnalyticsEntity> GetTrigger(IContext<AnalyticsEntity> context)
		{
			return context.CreateCollector(AnalyticsMatcher.TDRunEnd);
		}

		protected override bool Filter(AnalyticsEntity entity)
		{
			return entity.isTDRunEnd;
		}

		protected override void Execute(List<AnalyticsEntity> entities)
		{
			foreach (AnalyticsEntity analyticsEntity in entities)
			{
				// The builder reads nothing from the entity itself, so every flagged entity in a
				// batch yields an event from the same state.
				Dictionary<string, object> ev = this._builder.BuildEvent();
				this._service.AddEvent(ev, null, null);
				analyticsEntity.flagDestroy = true;
			}
		}
	}
}
