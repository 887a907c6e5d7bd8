/*
 * Copies remote tuning values from Unity Remote Settings into the injected RateUsConfig and
 * AdConfig assets. It does this once at initialization and again on every Remote Settings update.
 * Each key falls back to the field's current value, so a missing key leaves the asset's own
 * setting in place.
 */
using Entitas;
using Zalvevex.RateUs;
using UnityEngine;
using Zenject;

namespace Zalvevex
{

    public class RemoteSettingsSystem : IInitializeSystem
    {
        [Inject] private readonly RateUsConfig _rateUsConfig;
        [Inject] private readonly AdConfig _adConfig;

        public RemoteSettingsSystem(Contexts contexts)
        {
        }

        public void Initialize()
        {
            // Subscribing before the first copy means later updates are not missed, and the
            // immediate copy applies whatever values are already cached.
            UnityEngine.RemoteSettings.Updated += HandleRemoteSettingsUpdated;
            TransportValues();
        }

        private void HandleRemoteSettingsUpdated()
        {
            TransportValues();
        }

        /// <summary>
        /// Fields are written in place on the shared config instances, so every consumer injected
        /// with the same asset sees the new numbers without re-reading.
        /// </summary>
        private void TransportValues()
        {
            _rateUsConfig.delayBeforeNextRateUs =
                UnityEngine.RemoteSettings.GetInt("rateUs.delayBeforeNextRateUs", _rateUsConfig.delayBeforeNextRateUs);
            _rateUsConfig.minCoinsCollected =
                UnityEngine.RemoteSettings.GetInt("rateUs.minCoinsCollected", _rateUsConfig.minCoinsCollected);
            _rateUsConfig.minDistance =
                UnityEngine.RemoteSettings.GetInt("rateUs.minDistance", _rateUsConfig.minDistance);
            _rateUsConfig.minExpGained =
                UnityEngine.RemoteSettings.GetInt("rateUs.minExpGained", _rateUsConfig.minExpGained);
            _rateUsConfig.minMetaLevel =
                UnityEngine.RemoteSettings.GetInt("rateUs.minMetaLevel", _rateUsConfig.minMetaLevel);

            // The interstitial keys are named differently from the fields they fill; for example,
            // interstitials.initialNoAdTime feeds firstRunMinTimeBetweenInterstitials.
            _adConfig.minScoreToShowInterstitials =
                UnityEngine.RemoteSettings.GetInt("interstitials.minScoreToShow", _adConfig.minScoreToShowInterstitials);
            _adConfig.minGamesBetweenIntestitials =
                UnityEngine.RemoteSettings.GetInt("interstitials.minGamesBetween", _adConfig.minGamesBetweenIntestitials);
            _adConfig.minTimeBetweenInterstitials =
                UnityEngine.RemoteSettings.GetInt("interstitials.minTimeBetween", _adConfig.minTimeBetweenInterstitials);
            _adConfig.firstRunMinTimeBetweenInterstitials =
                UnityEngine.RemoteSettings.GetInt("interstitials.initialNoAdTime",
                    _adConfig.firstRunMinTimeBetweenInterstitials);
        }
    }
}
