/*
 * Decides when interstitials may play and tracks each ad's lifecycle. Round results, the last
 * interstitial time and a rewarded-ad flag gate TriggerInterstitial. The provider reports AdReady,
 * AdStarted and AdEnded in turn. Each call creates a meta entity for its stage and flags the
 * previous stage's entities of the same type for destruction. AdEnded also records the ad's
 * measured duration.
 */
namespace Zalvevex {
    using System;
    using Entitas;
    using UnityEngine;
    using Zenject;

    [Obsolete("Consider using injection instead")]
    public class AdFlowControllerLocator {
        /// <summary>
        /// The field is static, so Instance is null until a locator is constructed, and the last
        /// locator constructed wins.
        /// </summary>
        private static AdFlowController _adFlowController;
        
        public AdFlowControllerLocator(AdFlowController adFlowController) {
            _adFlowController = adFlowController;
        }

        public static AdFlowController Instance => _adFlowController;
    }

    public class AdFlowController : IAdFlowController {
        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly Common.AnalyticsService _analyticsService;
        [Inject] private readonly FirstRunService _firstRunService;
        [Inject] private readonly AdConfig _adConfig;
        private Common.AdProvider _adProvider;
        
        /// <summary>
        /// Stays true unless the remote setting turns it off; when false, AdEnded creates no
        /// AdEndData entity.
        /// </summary>
        private bool _adEndEnabled = true;

        private int _interstitialsWithoutRewardedAd;
        private int _gamesSinceLastInterstitial;
        private float _lastInterstitialTime;
        private bool _recentlyWatchedRewardedAd;
        private float _adStartedTime;
        private bool _lastRunValid;

        public Common.BetterEvent OnRewardedVideoLoaded = new Common.BetterEvent(10);
        public Common.BetterEvent OnAdStarted = new Common.BetterEvent(10);
        public Common.BetterEvent OnAdFinished = new Common.BetterEvent(10);

        [Inject]
        protected void Init(Common.AdProvider adProvider) {
            _adEndEnabled = RemoteSettings.GetBool("analytics.adEndEnabled", true);
            _adProvider = adProvider;
            // The provider receives this controller's own event object, so listeners added to
            // OnRewardedVideoLoaded hear the provider's loads.
            _adProvider.OnRewardedVideoLoaded = OnRewardedVideoLoaded;
        }
        
        public void NotifyRoundFinished(int score) {
            // Only rounds at or above the minimum count. With a minimum of 100, a score of 150
            // adds a game and marks the run valid. A score of 50 marks the run invalid but keeps
            // the count.
            if (score >= _adConfig.minScoreToShowInterstitials) {
                _gamesSinceLastInterstitial++;
                _lastRunValid = true;
            }
            else {
                _lastRunValid = false;
            }
        }

        public void NotifyAdEnd() {
            _lastInterstitialTime = Time.time;
        }

        public bool TriggerInterstitial(Action<bool> callback = null) {
            if (!ShouldDisplayInterstitial()) {
                return false;
            }
        
            // The counters and time are reset before the provider is asked, so they change even
            // when it returns false.
            _interstitialsWithoutRewardedAd++;
            _gamesSinceLastInterstitial = 0;
            _lastInterstitialTime = Time.time;
            _analyticsService.LogEvent("interstitial_ad_request", "placement", "Interstitial");
            return _adProvider.ProvideInterstitial("Interstitial", callback);
        }

        public bool ShouldDisplayInterstitial() {
            // The last interstitial must be older than the gap. With a 60 second gap and a last
            // time of 100, Time.time 150 tests 100 < 90, which is false. Time.time 161 tests 100 <
            // 101, which is true. A rewarded request blocks interstitials until
            // ResetRecentlyWatchRewardedAd is called.
            return _lastRunValid && _adProvider.IsInterstitialReady()
                                 && !DidRecentlyWatchRewardedAd()
                                 && _gamesSinceLastInterstitial >= _adConfig.minGamesBetweenIntestitials
                                 && _lastInterstitialTime < Time.time - (_firstRunService.IsFirstRun
                                     ? _adConfig.firstRunMinTimeBetweenInterstitials
                                     : _adConfig.minTimeBetweenInterstitials);
        }

        public bool IsAdReady(Common.AdProvider.AdType adType) {
            switch (adType) {
                case Common.AdProvider.AdType.Interstitial:
                    return _adProvider.IsInterstitialReady();
                case Common.AdProvider.AdType.Rewarded:
                case Common.AdProvider.AdType.Skipable:
                    return _adProvider.IsRewardedReady();
                default:
                    return false;
            }
        }

        public bool RequestRewardedAd(string placement, Action<bool> callback = null) {
            _analyticsService.LogEvent("rewarded_ad_request", "placement", placement);
            // The request is logged before the provider answers. The flag and counter change only
            // if the provider accepted it.
            bool adRequested = _adProvider.ProvideRewarded(placement, callback);
            if (adRequested)
            {
                _recentlyWatchedRewardedAd = true;
                _interstitialsWithoutRewardedAd = 0;
            }

            return adRequested;
        }

        public bool DidRecentlyWatchRewardedAd() {
            return _recentlyWatchedRewardedAd;
        }

        public void ResetRecentlyWatchRewardedAd() {
            _recentlyWatchedRewardedAd = false;
        }

        public void AdEnded(string id, Common.AdProvider.AdType type, Common.AdProvider.AdStatus status, string placement) {
            foreach (MetaEntity entity in _contexts.meta.GetEntities(MetaMatcher.AdStart)) {
                if (entity.hasAdStart && entity.adStart.adType == type) {
                    entity.flagDestroy = true;
                }
            }

            // Uses unscaled realtimeSinceStartup, unlike the Time.time gating. With no earlier
            // AdStarted, the start time is zero, so the duration equals the time since startup.
            float duration = Time.realtimeSinceStartup - _adStartedTime;
            // Listeners run before the AdEndData entity exists.
            OnAdFinished.Invoke();
            
            if (_adEndEnabled) {
                _contexts.meta.CreateEntity().AddAdEndData(id, type, status, placement, duration);
            }
        }

        public void AdStarted(Common.AdProvider.AdType type) {
            foreach (MetaEntity entity in _contexts.meta.GetEntities(MetaMatcher.AdReady)) {
                if (entity.hasAdReady && entity.adReady.adType == type) {
                    entity.flagDestroy = true;
                }
            }

            OnAdStarted.Invoke();
            // OnAdStarted listeners run before the start time is stored.
            _adStartedTime = Time.realtimeSinceStartup;
            _contexts.meta.CreateEntity().AddAdStart(type);
        }

        public void AdReady(Common.AdProvider.AdType type) {
            foreach (MetaEntity entity in _contexts.meta.GetEntities(MetaMatcher.AdEndData)) {
                if (entity.hasAdEndData && entity.adEndData.type == type) {
                    entity.flagDestroy = true;
                }
            }
            
            _contexts.meta.CreateEntity().AddAdReady(type);
        }

        public void SignToAdEvents(Action onAdStarted, Action onAdEnded) {
            OnAdStarted.Add(onAdStarted);
            OnAdFinished.Add(onAdEnded);
        }
    }
}
