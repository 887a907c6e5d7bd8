/*
 * Handles a rewarded-ad revive request. If an ad is ready it is shown and the outcome arrives
 * through AdCallback; otherwise the revive is rejected at once. The request flag stays set while
 * the ad plays, which keeps CountdownReviveModalSystem from ticking. Every outcome clears the
 * flag.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Revive {
  public class HandleReviveForAdSystem : ReactiveSystem<MetaEntity> {
    [Inject] private readonly IAdService _adService;

    private readonly Contexts _contexts;

    public HandleReviveForAdSystem(Contexts contexts) : base(contexts.meta) {
      _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.ReviveForAdRequest.Added()));
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.isReviveForAdRequest;
    }

    protected override void Execute(List<MetaEntity> entities) {
      if (_adService.IsAdReady(Zalvevex.Common.AdProvider.AdType.Rewarded)) {
        Confirm();
      }
      else {
        Reject();
      }
    }

    protected void Confirm() {
      _adService.ShowRewardedAd("Revive", AdCallback);
    }

    /// <summary>
    /// On success, marks the ad revive as used, so the modal offers no second ad this round, then
    /// confirms and counts the revive. On failure, rejects the revive as when no ad is ready.
    /// </summary>
    void AdCallback(bool isSuccess) {
      if (isSuccess) {
        _contexts.meta.isReviveForAdRequest = false;
        _contexts.meta.ReplaceUsedAdRevive(true);
        _contexts.meta.ReplaceReviveState(ReviveState.Confirmed);
        IncrementCount();
      }
      else {
        Reject();
      }
    }

    private void Reject() {
      _contexts.meta.isReviveForAdRequest = false;
      _contexts.meta.ReplaceReviveState(ReviveState.Rejected);
    }

    private void IncrementCount() {
      int revivesCount = _contexts.meta.revivesForAdCount.value;
      _contexts.meta.ReplaceRevivesForAdCount(++revivesCount);
    }
  }
}
