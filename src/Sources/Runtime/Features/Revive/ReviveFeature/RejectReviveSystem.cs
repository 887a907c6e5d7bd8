/*
 * Ends the run when a revive is rejected by setting the game state to GameOver. A rejection comes
 * from the countdown running out, an unavailable or failed ad, or the player declining the
 * currency popup.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Revive {
  public class RejectReviveSystem : ReactiveSystem<MetaEntity> {
    [Inject] readonly GameStateService _gameStateService;

    public RejectReviveSystem(Contexts contexts) : base(contexts.meta) { }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.ReviveState.Added()));
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasReviveState && entity.reviveState.current == ReviveState.Rejected;
    }

    protected override void Execute(List<MetaEntity> entities) {
        _gameStateService.SetState(GameState.GameOver);
    }
  }
}
