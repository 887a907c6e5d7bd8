/*
 * Abstract base for an ad network. Subclasses report whether interstitial and rewarded ads are
 * loaded and show them, returning false when nothing is ready. Initialize marks the provider
 * usable, and ToString queries readiness only after that. Subclasses call CallNoMoreAds when a
 * load fails, which raises NoMoreAds with the provider itself so listeners know which network ran
 * dry.
 */
using System;
using UnityEngine;

namespace Zalvevex.Common
{
	public abstract class AdProvider : MonoBehaviour
	{
		public enum AdType
		{
			Interstitial,
			Rewarded,
			Skipable
		}

		public enum AdStatus
		{
			Failed,
			Completed
		}

		public event Action<AdType, AdProvider> NoMoreAds;

		public string providerId;

		public BetterEvent OnRewardedVideoLoaded = new BetterEvent(10);

		public bool IsInitialized { get; protected set; }

		public virtual void Initialize()
		{
			IsInitialized = true;
		}

		public abstract bool IsSupported(AdType type);

		public abstract bool IsInterstitialReady();

		public abstract bool IsRewardedReady();

		public abstract bool ProvideInterstitial(string placement, Action<bool> callback = null);

		public abstract bool ProvideRewarded(string placement, Action<bool> callback = null);

		protected void CallNoMoreAds(AdType type)
		{
			NoMoreAds?.Invoke(type, this);
		}

		public override string ToString()
		{
			if (!IsInitialized) return $"Provider {providerId}, not initialized";
			return $"Provider {providerId}, interstitial: {(IsInterstitialReady() ? "ready" : "not ready")}, rewarded: {(IsRewardedReady() ? "ready" : "not ready")}";
		}
	}
}
