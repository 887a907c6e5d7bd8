/*
 * Queues analytics events as entities on the analytics context for the reactive systems to send.
 * Session events can instead take an instant path that goes straight to the provider.
 */
using System.Collections.Generic;
using Zalvevex.Common;
using Zalvevex.Purchases;
using TD;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class TDService
	{
		private Contexts _contexts;

		[Inject]
		private readonly TDSessionEventBuilderService _sessionBuilder;

		[Inject]
		private readonly ITDProvider _provider;

		[Inject]
		private readonly TDRunEndEventBuilderService _runEndBuilder;

		private bool _runEndEnabled = true;

		[Inject]
		private void Inject(Contexts contexts)
		{
			// Run-end events can be switched off through Unity Remote Settings; the flag is read
			// once at injection and defaults to true.
			this._runEndEnabled = UnityEngine.RemoteSettings.GetBool("analytics.runEndEnabled", true);
			this._contexts = contexts;
		}

		public void AddSessionEvent(bool isInstant, bool isStart, TdCommons.OnSuccess onSuccess = null, TdCommons.OnError onError = null)
		{
			// The instant path adds the event and uploads at once without going through the
			// systems. The callbacks are not passed on in this case.
			if (isInstant)
			{
				Dictionary<string, object> ev = this._sessionBuilder.BuildEvent(isStart);
				this._provider.AddEvent(ev, null, null);
				this._provider.UploadEvents();
			}
			else
			{
				AnalyticsEntity analyticsEntity = this._contexts.analytics.CreateEntity();
				analyticsEntity.AddTDSession(isStart, onSuccess, onError);
			}
		}

		public void AddEvent(Dictionary<string, object> ev, TdCommons.OnSuccess onSuccess = null, TdCommons.OnError onError = null)
		{
			AnalyticsEntity analyticsEntity = this._contexts.analytics.CreateEntity();
			analyticsEntity.AddTDEvent(ev, onSuccess, onError);
		}

		public void AddPurchase(string productName, ShopItem.ContentType type, string productId, string priceCode, int quantity, float price, PurchaseStatus status, string receipt, bool isInApp)
		{
			AnalyticsEntity analyticsEntity = this._contexts.analytics.CreateEntity();
			// Both enums are stored by their ToString names.
			analyticsEntity.AddTDPurchase(type.ToString(), productName, productId, priceCode, quantity, price, status.ToString(), receipt, isInApp);
		}

		public void CreateRunEnd()
		{
			// When the remote flag is off, no run-end event is built at all.
			if (this._runEndEnabled)
			{
				Dictionary<string, object> ev = this._runEndBuilder.BuildEvent();
				this.AddEvent(ev, null, null);
			}
		}
	}
}
