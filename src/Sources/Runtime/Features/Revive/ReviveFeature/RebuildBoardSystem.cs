/*
 * Requests a board rebuild whenever the revive state becomes Confirmed, by creating a
 * RebuildBoardRequest entity in the requests context. The filter reads the context's unique revive
 * state, which is the collected entity's state.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Revive {
  public class RebuildBoardSystem : ReactiveSystem<MetaEntity> {
    private Contexts _contexts;

    public RebuildBoardSystem(Contexts contexts) : base(contexts.meta) {
      _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.ReviveState);
    }

    protected override bool Filter(MetaEntity entity) {
      return _contexts.meta.hasReviveState && _contexts.meta.reviveState.current == ReviveState.Confirmed;
    }

    protected override void Execute(List<MetaEntity> entities) {
      _contexts.requests.CreateEntity().isRebuildBoardRequest = true;
    }
  }
}
