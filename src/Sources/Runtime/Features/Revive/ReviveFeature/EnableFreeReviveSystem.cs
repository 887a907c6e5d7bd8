/*
 * Grants the free revive by setting the shared flag that ShowReviveModalSystem reads. This happens
 * once a permanent item equal to the configured free-revive item is added to or replaced on a meta
 * entity. InitHasFreeReviveSystem sets the flag to false at startup.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Revive;
using Zenject;

namespace Zalvevex.Inventory.Currency {
  public class EnableFreeReviveSystem : ReactiveSystem<MetaEntity> {

    private readonly Contexts _contexts;

    [Inject] private readonly ReviveConfig _reviveConfig;

    public EnableFreeReviveSystem(Contexts contexts) : base(contexts.meta) { _contexts = contexts; }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.PermanentItem);
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasPermanentItem && entity.permanentItem.value == _reviveConfig.freeReviveItem;
    }

    protected override void Execute(List<MetaEntity> entities) {
      _contexts.meta.ReplaceHasFreeRevive(true);
    }
  }
}
