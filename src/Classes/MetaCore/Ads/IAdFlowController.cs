/*
 * Ad flow: checks ad readiness and whether an interstitial should show, requests interstitial and
 * rewarded ads with bool callbacks, takes round scores, and receives ad lifecycle events.
 */
using System;
using Zalvevex.Common;

public interface IAdFlowController
{
    bool IsAdReady(AdProvider.AdType adType);
    bool TriggerInterstitial(Action<bool> callback);
    bool RequestRewardedAd(string placement, Action<bool> callback);
    bool ShouldDisplayInterstitial();
    void NotifyRoundFinished(int score);
    void AdReady(AdProvider.AdType type);
    void AdStarted(AdProvider.AdType type);
    void AdEnded(string id, AdProvider.AdType type, AdProvider.AdStatus status, string placement);
}
