/*
 * Turns queued purchase entities into purchase events. The screen name is read once per batch, so
 * every purchase in the batch gets the same one: the analytics context's ScreenOnPurchase when it
 * is set, otherwise "store". Each built event is queued through TDService and the purchase entity
 * is flagged for destruction.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class AddPurchaseEventsSystem : ReactiveSystem<AnalyticsEntity>
	{
		private readonly Contexts _contexts;

		[Inject]
		private readonly TDService _service;

		[Inject]
		private readonly TDPurchaseEventBuilderService _builder;

		public AddPurchaseEventsSystem(Contexts contexts) : base(contexts.analytics)
		{
			this._contexts = contexts;
		}

		protected override ICollector<AnalyticsEntity> GetTrigger(IContext<AnalyticsEntity> context)
		{
			return context.CreateCollector(AnalyticsMatcher.TDPurchase);
		}

		protected override bool Filter(AnalyticsEntity entity)
		{
			return entity.hasTDPurchase;
		}

		protected override void Execute(List<AnalyticsEntity> entities)
		{
			// Default screen, used when nothing has recorded which screen the purchase came from.
			string screen = "store";
			if (this._contexts.analytics.hasScreenOnPurchase)
			{
				screen = this._contexts.analytics.screenOnPurchase.value;
			}
			foreach (AnalyticsEntity analyticsEntity in entities)
			{
				TDPurchaseComponent tDPurchase = analyticsEntity.tDPurchase;
				Dictionary<string, object> ev = this._builder.BuildEvent(tDPurchase, screen);
				this._service.AddEvent(ev, null, null);
				analyticsEntity.flagDestroy = true;
			}
		}
	}
}
