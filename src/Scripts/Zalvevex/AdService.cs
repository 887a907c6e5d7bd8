/*
 * Entitas components carry ad lifecycle data, and AdService is a thin facade that forwards
 * readiness checks and show requests to the ad flow controller.
 */
using System;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex
{
	[Meta]
	public class AdReadyComponent : Entitas.IComponent
	{
		public AdProvider.AdType adType;
	}

	[Meta]
	public class AdStartComponent : Entitas.IComponent
	{
		public AdProvider.AdType adType;
	}

	[Meta]
	public class AdEndDataComponent : Entitas.IComponent
	{
		public string id;
		public AdProvider.AdType type;
		public AdProvider.AdStatus status;
		public string placement;
		public float duration;
	}

	public class AdService : IAdService
	{
		[Inject] private readonly Contexts _contexts;

		[Inject] private readonly IAdFlowController _adFlowController;

		public bool IsAdReady(AdProvider.AdType adType)
		{
			return _adFlowController.IsAdReady(adType);
		}

		public bool ShowInterstitial(Action<bool> callback = null)
		{
			// Interstitials take no placement here, unlike rewarded ads.
			return _adFlowController.TriggerInterstitial(callback);
		}

		/// <summary>
		/// The bool comes straight from the flow controller, and the callback is passed on
		/// unchanged.
		/// </summary>
		public bool ShowRewardedAd(string placement, Action<bool> callback = null)
		{
			return _adFlowController.RequestRewardedAd(placement, callback);
		}
	}
}
