/*
 * Forwards each queued analytics event entity to the provider. The collector gathers entities when
 * a TDEvent component is added. Each entity's payload and its success and error callbacks go to
 * the provider, and then the entity is flagged for destruction.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class AddEventsToTreasureDataSystem : ReactiveSystem<AnalyticsEntity>
	{
		[Inject]
		private readonly ITDProvider _tdProvider;

		public AddEventsToTreasureDataSystem(Contexts contexts) : base(contexts.analytics)
		{
		}

		protected override ICollector<AnalyticsEntity> GetTrigger(IContext<AnalyticsEntity> context)
		{
			return context.CreateCollector(AnalyticsMatcher.TDEvent);
		}

		protected override bool Filter(AnalyticsEntity entity)
		{
			// Re-checks the component, since it may have been removed between collection and
			// execution.
			return entity.hasTDEvent;
		}

		protected override void Execute(List<AnalyticsEntity> entities)
		{
			foreach (AnalyticsEntity analyticsEntity in entities)
			{
				TDEventComponent tDEvent = analyticsEntity.tDEvent;
				this._tdProvider.AddEvent(tDEvent.value, tDEvent.onSuccess, tDEvent.onError);
				analyticsEntity.flagDestroy = true;
			}
		}
	}
}
