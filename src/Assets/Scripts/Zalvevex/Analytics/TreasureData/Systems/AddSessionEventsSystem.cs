/*
 * Sends queued session start and end markers as events, passing each marker's success and error
 * callbacks along with the built event through TDService.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class AddSessionEventsSystem : ReactiveSystem<AnalyticsEntity>
	{
		[Inject]
		private readonly TDSessionEventBuilderService _builder;

		[Inject]
		private readonly TDService _tdService;

		public AddSessionEventsSystem(Contexts contexts) : base(contexts.analytics)
		{
		}

		protected override ICollector<AnalyticsEntity> GetTrigger(IContext<AnalyticsEntity> context)
		{
			return context.CreateCollector(AnalyticsMatcher.TDSession);
		}

		protected override bool Filter(AnalyticsEntity entity)
		{
			return entity.hasTDSession;
		}

		protected override void Execute(List<AnalyticsEntity> entities)
		{
			// Only the first collected entity of a batch is handled; its isStart flag selects the
			// start or the end event.
			AnalyticsEntity analyticsEntity = entities[0];
			TDSessionComponent tDSession = analyticsEntity.tDSession;
			Dictionary<string, object> ev = this._builder.BuildEvent(tDSession.isStart);
			this._tdService.AddEvent(ev, tDSession.onSuccess, tDSession.onError);
			analyticsEntity.flagDestroy = true;
		}
	}
}
