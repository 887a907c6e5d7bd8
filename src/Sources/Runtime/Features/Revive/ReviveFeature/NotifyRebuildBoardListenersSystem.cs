/*
 * Forwards each RebuildBoard command entity in the core context to every rebuild-board listener,
 * then flags the command for destruction. The listener group is fetched once in the constructor
 * and Entitas keeps it current as listeners come and go.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Revive {
  public class NotifyRebuildBoardListenersSystem : ReactiveSystem<CoreEntity> {
    private Contexts _contexts;
    private IGroup<CoreEntity> _listeners;

    public NotifyRebuildBoardListenersSystem(Contexts contexts) : base(contexts.core) {
      _contexts = contexts;
      _listeners = _contexts.core.GetGroup(CoreMatcher.RebuildBoardListener);
    }

    protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) {
      return context.CreateCollector(CoreMatcher.RebuildBoard);
    }

    protected override bool Filter(CoreEntity entity) {
      return entity.isRebuildBoard;
    }

    protected override void Execute(List<CoreEntity> entities) {
      foreach (var command in entities) {
        foreach (var listener in _listeners) {
          listener.rebuildBoardListener.listener.OnRebuildBoard();
        }

        command.flagDestroy = true;
      }
    }
  }
}
