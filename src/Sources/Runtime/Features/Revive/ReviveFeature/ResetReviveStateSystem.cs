/*
 * Clears the per-round revive flags and counters when the game leaves GameOver for any other
 * state. A new round then offers the free and ad revives again, and the gold price starts from its
 * base. The revive state and free-revive ownership are left untouched.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Inventory.Currency;

namespace Zalvevex.Revive {
  public class ResetReviveStateSystem : ReactiveSystem<MetaEntity> {
    private Contexts _contexts;
    private IGroup<MetaEntity> _hcPurchaseGroup;

    public ResetReviveStateSystem(Contexts contexts) : base(contexts.meta) {
      _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.GameState.Added()));
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasGameState && entity.gameState.previous == GameState.GameOver && entity.gameState.current != GameState.GameOver;
    }

    protected override void Execute(List<MetaEntity> entities) {
      _contexts.meta.ReplaceUsedAdRevive(false);
      _contexts.meta.ReplaceUsedFreeRevive(false);

      _contexts.meta.ReplaceRevivesForCurrencyCount(0);
      _contexts.meta.ReplaceRevivesForAdCount(0);
      _contexts.meta.ReplaceRevivesCount(0);
    }
  }
}
