/*
 * Meta component holding a listener told about rewarded ad readiness.
 */
namespace Zalvevex.Ads {
    using Entitas;

    [Meta]
    public class RewardedAdReadyListenerComponent : IComponent {
        public IRewardedAdReadyListener listener;
    }
}
