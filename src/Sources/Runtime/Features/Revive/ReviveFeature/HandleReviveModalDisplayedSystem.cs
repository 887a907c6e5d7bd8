/*
 * Each time the revive state becomes ModalDisplayed, sets the countdown to the configured modal
 * duration. This happens when the modal first opens after its delay and when the currency popup
 * returns to it. CountdownReviveModalSystem then counts it down.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Revive {
  public class HandleReviveModalDisplayedSystem : ReactiveSystem<MetaEntity> {
    private Contexts _contexts;

    [Inject]
    private readonly ReviveConfig _reviveConfig;

    public HandleReviveModalDisplayedSystem(Contexts contexts) : base(contexts.meta) {
      _contexts = contexts;
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.ReviveState);
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasReviveState && entity.reviveState.current == ReviveState.ModalDisplayed;
    }

    protected override void Execute(List<MetaEntity> entities) {
      _contexts.meta.ReplaceReviveCountdown(_reviveConfig.modalDisplayDuration);
    }
  }
}
