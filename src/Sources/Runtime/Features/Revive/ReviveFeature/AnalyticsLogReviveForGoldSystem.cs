/*
 * Logs each gold revive with the price paid. The price is read from the short-lived entities that
 * HandleReviveForCurrencySystem creates, one per purchase.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Revive {
  public class AnalyticsLogReviveForGoldSystem : ReactiveSystem<MetaEntity> {

    [Inject] readonly AnalyticsService _analyticsService;

    public AnalyticsLogReviveForGoldSystem(Contexts contexts) : base(contexts.meta) { }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.UsedGoldRevive);
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasUsedGoldRevive;
    }

    protected override void Execute(List<MetaEntity> entities) {
      foreach (var entity in entities) {
        _analyticsService.LogEvent("gold_revive_used", "gold", entity.usedGoldRevive.value);
        // Each purchase entity exists only to carry this event, so it is flagged for destruction
        // once its value has been logged.
        entity.flagDestroy = true;
      }
    }
  }
}
