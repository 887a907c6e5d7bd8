/*
 * Applies delayed revive-state changes. An entity with DelayedReviveStateChange joins the watched
 * group only once it has no Timer, so the change lands after its timer component is removed.
 * ShowReviveModalSystem and ConfirmReviveSystem create these entities.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex;

namespace Zalvevex.Revive {
  public class HandleReviveDelaySystem : ReactiveSystem<CoreEntity> {
    private readonly Contexts _contexts;

    public HandleReviveDelaySystem(Contexts contexts) : base(contexts.core) { _contexts = contexts; }

    protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) {
      return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.DelayedReviveStateChange)
        .NoneOf(CoreMatcher.Timer));
    }

    protected override bool Filter(CoreEntity entity) {
      return entity.hasDelayedReviveStateChange && !entity.hasTimer;
    }

    protected override void Execute(List<CoreEntity> entities) {
      foreach (var entity in entities) {
        _contexts.meta.ReplaceReviveState(entity.delayedReviveStateChange.targetState);
        // Destroyed after use so that each scheduled state is applied only once.
        entity.flagDestroy = true;
      }
    }
  }
}
