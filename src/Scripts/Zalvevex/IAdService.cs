/*
 * Checks ad readiness by type and shows rewarded ads with an optional bool callback.
 */
using System;

namespace Zalvevex.Common
{
    public interface IAdService
    {
        bool IsAdReady(AdProvider.AdType adType);
        bool ShowRewardedAd(string placement, Action<bool> callback = null);
    }
}
