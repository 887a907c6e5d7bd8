/*
 * Logs an analytics event when the shared free-revive flag becomes true. HandleFreeReviveSystem
 * sets the flag on a free revive, and the filter ignores the init and reset systems clearing it to
 * false.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Analytics {
  public class AnalyticsLogFreeReviveSystem : ReactiveSystem<MetaEntity> {

    [Inject] readonly AnalyticsService _analyticsService;

    public AnalyticsLogFreeReviveSystem(Contexts contexts) : base(contexts.meta) { }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.UsedFreeRevive);
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasUsedFreeRevive && entity.usedFreeRevive.value;
    }

    protected override void Execute(List<MetaEntity> entities) {
      // Logged once per execution, however many entities were collected.
      _analyticsService.LogEvent("free_revive_used");
    }
  }
}
