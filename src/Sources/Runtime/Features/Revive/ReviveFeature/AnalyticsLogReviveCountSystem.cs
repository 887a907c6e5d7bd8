/*
 * At game over, reports this round's gold revive count, its total revive count and the total gold
 * spent on revives. The counters still hold the round's values here because ResetReviveStateSystem
 * only zeroes them once the state leaves GameOver.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Revive {
  public class AnalyticsLogReviveCountSystem : ReactiveSystem<MetaEntity> {
    readonly Contexts _contexts;

    [Inject] readonly AnalyticsService _analyticsService;
    [Inject] readonly ReviveService _reviveService;

    public AnalyticsLogReviveCountSystem(Contexts contexts) : base(contexts.meta) {
      _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.AllOf(
        MetaMatcher.GameState.Added()
      ));
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasGameState && entity.gameState.current == GameState.GameOver;
    }

    protected override void Execute(List<MetaEntity> entities) {
      // revivesForCurrencyCount goes up once per gold purchase. revivesCount goes up once per
      // confirmed revive of any kind, in ConfirmReviveSystem.
      int rewardedRevivesCount = _contexts.meta.revivesForCurrencyCount.value;
      int monetizedRevivesCount = _contexts.meta.revivesCount.value;

      _analyticsService.LogEvent("round_gold_revive_count", "count", rewardedRevivesCount);
      _analyticsService.LogEvent("round_revive_count", "count", monetizedRevivesCount);
      // The sum of the per-revive prices of every gold revive bought this round, computed by
      // ReviveService.
      _analyticsService.LogEvent("round_gold_revive_price", "gold", _reviveService.GetTotalRevivePrice());
    }

  }
}
