using System.Collections;
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using Zenject;
using System;

namespace Zalvevex.Common
{
	public class AppodealProvider : AdProvider, IInterstitialAdListener, IRewardedVideoAdListener
	{
		public string android_appId, ios_appId;

		[Inject] private readonly IAdFlowController _adFlowController;
		[Inject] private readonly IStorageService _storage;

		protected string _appId;
		private Action<bool> _callback;

		private const string userAgeKey = "tbs.appodeal.userAge";
		private const string userGenger = "tbs.appodeal.userGender";

		private string _currentPlacement = string.Empty;

		void Awake()
		{
			Initialize();
		}

		public override void Initialize()
		{
			base.Initialize();

#if UNITY_IOS
			_appId = ios_appId;
#else
			_appId = android_appId;
#endif

			var settings = new UserSettings();
			var age = _storage.GetInt(userAgeKey);
			if (age > 0)
			{
				settings.setAge(age);
			}
			var gender = _storage.GetString(userGenger);
			if (!string.IsNullOrEmpty(gender))
			{
				if (gender.Equals("male"))
					settings.setGender(UserSettings.Gender.MALE);
				else if (gender.Equals("female"))
					settings.setGender(UserSettings.Gender.FEMALE);
			}

			var appId = _appId;
			Appodeal.initialize(appId, Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO);
			Appodeal.setInterstitialCallbacks(this);
			Appodeal.setRewardedVideoCallbacks(this);
			Appodeal.cache(Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO);
		}

		public override bool ProvideInterstitial(string placement, Action<bool> callback)
		{
			if (IsInterstitialReady())
			{
				_currentPlacement = placement;
				_callback = callback;
				Appodeal.show(Appodeal.INTERSTITIAL, placement);
				return true;
			}

			return false;
		}

		public override bool IsInterstitialReady()
		{
			var ready = Appodeal.isLoaded(Appodeal.INTERSTITIAL);
			return ready;
		}

		public override bool IsRewardedReady()
		{
			var ready = Appodeal.isLoaded(Appodeal.REWARDED_VIDEO);
			return ready;
		}

		public override bool ProvideRewarded(string placement, Action<bool> callback)
		{
			if (IsRewardedReady())
			{
				_currentPlacement = placement;
				_callback = callback;
				Appodeal.show(Appodeal.REWARDED_VIDEO, placement);
				return true;
			}

			return false;
		}

		void Pause(bool isPaused)
		{
			PauseManager.SetPause(isPaused);
			AudioListener.pause = isPaused;
		}

		public override bool IsSupported(AdType type)
		{
			return true;
		}

		#region IInterstitialAdListener implementation

		public void onInterstitialLoaded(bool isPrecache)
		{
			_adFlowController.AdReady(AdType.Interstitial);
		}

		public void onInterstitialFailedToLoad()
		{
			CallNoMoreAds(AdType.Interstitial);
		}

		public void onInterstitialShown()
		{
			_adFlowController.AdStarted(AdType.Interstitial);
		}

		public void onInterstitialClosed()
		{
			StartCoroutine(InterstitialClosedDelayed());
		}

		IEnumerator InterstitialClosedDelayed()
		{
			yield return new WaitForEndOfFrame();

			_adFlowController.AdEnded(providerId, AdType.Interstitial, AdStatus.Completed, _currentPlacement);
			SignalInterstitialCallback();

			Appodeal.cache(Appodeal.INTERSTITIAL);
		}

		public void onInterstitialClicked()
		{
		}

		#endregion

		#region ISkippableVideoAdListener implementation

		public void onSkippableVideoLoaded()
		{
			_adFlowController.AdReady(AdType.Skipable);
		}

		public void onSkippableVideoFailedToLoad()
		{
			CallNoMoreAds(AdType.Interstitial);
		}

		public void onSkippableVideoShown()
		{
		}

		public void onSkippableVideoFinished()
		{
			_adFlowController.AdEnded(providerId, AdType.Skipable, AdStatus.Completed, _currentPlacement);
		}

		public void onSkippableVideoClosed()
		{
		}

		#endregion

		#region IVideoAdListener implementation

		public void onRewardedVideoLoaded()
		{
			OnRewardedVideoLoaded.Invoke();
			_adFlowController.AdReady(AdType.Rewarded);
		}

		public void onRewardedVideoFailedToLoad()
		{
			CallNoMoreAds(AdType.Rewarded);
			SignalRewardedCallback(false);
		}

		public void onRewardedVideoShown()
		{
			_adFlowController.AdStarted(AdType.Rewarded);
		}

		public void onRewardedVideoClosed(bool finished)
		{
			StartCoroutine(RewardedVideoClosedDelayed(finished));
		}

		public void onRewardedVideoFinished(int amount, string name)
		{
		}

		IEnumerator RewardedVideoClosedDelayed(bool finished)
		{
			yield return new WaitForEndOfFrame();

			_adFlowController.AdEnded(providerId, AdType.Rewarded, finished ? AdStatus.Completed : AdStatus.Failed, _currentPlacement);
			SignalRewardedCallback(finished);
			Appodeal.cache(Appodeal.REWARDED_VIDEO);
		}

		private void SignalRewardedCallback(bool success)
		{
			if (_callback != null)
			{
				_callback.Invoke(success);
				_callback = null;
			}
		}

		private void SignalInterstitialCallback()
		{
			if (_callback != null)
			{
				_callback.Invoke(true);
				_callback = null;
			}
		}

		#endregion
	}
}
