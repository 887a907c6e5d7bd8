/*
 * Told by a bool whether a rewarded ad is ready.
 */
namespace Zalvevex
{
    public interface IRewardedAdReadyListener
    {
        void OnRewardedAdReady(bool isReady);
    }
}
