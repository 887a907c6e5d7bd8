/*
 * Controller that reports every ad as ready, lets every interstitial through and ignores lifecycle
 * notifications.
 */
using System;
using Zalvevex.Common;

public class DummyAdFlowController : IAdFlowController {
    public void AdEnded(string id, AdProvider.AdType type, AdProvider.AdStatus status, string placement) {
    }

    public void AdReady(AdProvider.AdType type) {
    }

    public void AdStarted(AdProvider.AdType type) {
    }

    public bool IsAdReady(AdProvider.AdType adType) {
        return true;
    }

    public bool RequestRewardedAd(string placement, Action<bool> callback) {
        // The callback runs at once with true, so it must not be null here.
        callback(true);
        return true;
    }

    public bool ShouldDisplayInterstitial() {
        return true;
    }

    public void SignToAdEvents(Action onAdStarted, Action onAdEnded) {
        return;
    }

    /// <summary>
    /// Returns true without showing anything or calling the callback.
    /// </summary>
    public bool TriggerInterstitial(Action<bool> callback) {
        return true;
    }

    public void NotifyRoundFinished(int score) {
    }
}
