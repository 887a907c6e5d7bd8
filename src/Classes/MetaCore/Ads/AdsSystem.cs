/*
 * Feature grouping the ad systems; here it holds NotifyRewardedAdReadySystem.
 */
namespace Zalvevex.Ads {
    public class AdsSystem : InjectableFeature {
        public AdsSystem(Contexts contexts) {
            Add(new NotifyRewardedAdReadySystem(contexts));
        }
    }
}
