/*
 * Tells every rewarded-ready listener entity the current rewarded ad readiness. This happens
 * whenever a rewarded AdReady entity appears or is flagged for destruction.
 */
namespace Zalvevex.Ads {
    using System.Collections.Generic;
    using Common;
    using Entitas;
    using Zenject;

    public class NotifyRewardedAdReadySystem : ReactiveSystem<MetaEntity> {
        [Inject] public IAdService _adService;
        private IGroup<MetaEntity> _entityGroup;
        
        public NotifyRewardedAdReadySystem(Contexts contexts) : base(contexts.meta) {
            _entityGroup = contexts.meta.GetGroup(MetaMatcher.RewardedAdReadyListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
            var adReadyGroup = context.GetGroup(MetaMatcher.AdReady);
            
            var adReadyGoneGroup = context.GetGroup(MetaMatcher.AllOf(
                MetaMatcher.AdReady,
                MetaMatcher.Destroy
            ));

            // Both groups fire on Added: the first when an AdReady component is added, the second
            // when an AdReady entity also gains Destroy, as AdStarted causes.
            return new Collector<MetaEntity>(
                new[] { adReadyGroup, adReadyGoneGroup },
                new[] { GroupEvent.Added, GroupEvent.Added });
        }

        protected override bool Filter(MetaEntity entity) {
            return entity.hasAdReady && (entity.adReady.adType == AdProvider.AdType.Rewarded);
        }

        protected override void Execute(List<MetaEntity> entities) {
            // The collected entities only trigger the pass. Each listener gets one call per
            // Execute, with the answer taken from IAdService rather than from the triggering
            // entity.
            foreach (MetaEntity entity in _entityGroup) {
                entity.rewardedAdReadyListener.listener.OnRewardedAdReady(
                    _adService.IsAdReady(AdProvider.AdType.Rewarded)
                );
            }
        }
    }
}
