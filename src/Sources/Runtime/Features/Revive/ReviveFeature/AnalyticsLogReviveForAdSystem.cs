/*
 * Logs an analytics event when the shared ad-revive flag turns true. HandleReviveForAdSystem sets
 * it only after a rewarded ad reports success, and the filter drops resets to false.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Revive {
  public class AnalyticsLogReviveForAdSystem : ReactiveSystem<MetaEntity> {

    [Inject] readonly AnalyticsService _analyticsService;

    public AnalyticsLogReviveForAdSystem(Contexts contexts) : base(contexts.meta) { }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.UsedAdRevive);
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasUsedAdRevive && entity.usedAdRevive.value;
    }

    protected override void Execute(List<MetaEntity> entities) {
      // Logged once per execution, regardless of how many entities were collected.
      _analyticsService.LogEvent("ad_revive_used");
    }
  }
}
