/*
 * Handles a free-revive request: clears the request flag, marks the free revive as used this round
 * and confirms the revive. The Confirmed state then flows on to ConfirmReviveSystem and
 * RebuildBoardSystem.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Revive {
  public class HandleFreeReviveSystem : ReactiveSystem<MetaEntity> {
    readonly Contexts _contexts;

    public HandleFreeReviveSystem(Contexts contexts) : base(contexts.meta) {
      _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.ReviveForFreeRequest);
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.isReviveForFreeRequest;
    }

    protected override void Execute(List<MetaEntity> entities) {
      _contexts.meta.isReviveForFreeRequest = false;
      // While this stays true, ShowReviveModalSystem hides the free button, until the game leaves
      // GameOver and the flag is reset.
      _contexts.meta.ReplaceUsedFreeRevive(true);
      _contexts.meta.ReplaceReviveState(ReviveState.Confirmed);
    }
  }
}
