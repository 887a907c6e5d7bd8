/*
 * When the revive state becomes Confirmed, schedules a switch to WaitingForInput behind a 1.5
 * second core timer and counts the revive. HandleReviveDelaySystem applies the delayed state once
 * the entity's Timer component is gone.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Revive {
  public class ConfirmReviveSystem : ReactiveSystem<MetaEntity> {
    private Contexts _contexts;

    public ConfirmReviveSystem(Contexts contexts) : base(contexts.meta) {
      _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.ReviveState.Added()));
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasReviveState && entity.reviveState.current == ReviveState.Confirmed;
    }

    protected override void Execute(List<MetaEntity> entities) {
      CoreEntity delayedEntity = _contexts.core.CreateEntity();
      delayedEntity.AddTimer(1.5f);
      delayedEntity.AddDelayedReviveStateChange(ReviveState.WaitingForInput);
      IncrementReviveCount();
    }

    /// <summary>
    /// Counts every confirmed revive, whether free, ad or gold. The game-over analytics read this
    /// round counter back, and the reset system zeroes it.
    /// </summary>
    private void IncrementReviveCount() {
      int revivesCount = _contexts.meta.revivesCount.value;
      _contexts.meta.ReplaceRevivesCount(++revivesCount);
    }
  }
}
