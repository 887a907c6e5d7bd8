/*
 * Broadcasts each new revive state to every registered revive-state listener. Because this system
 * is added last to the feature, it reports the state as it stands after the other revive systems
 * have run in that pass.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Revive {
  public class NotifyReviveStateListenersSystem : ReactiveSystem<MetaEntity> {
    private Contexts _contexts;
    private IGroup<MetaEntity> _listenerGroup;

    public NotifyReviveStateListenersSystem(Contexts contexts) : base(contexts.meta) {
      _contexts = contexts;
      _listenerGroup = _contexts.meta.GetGroup(MetaMatcher.ReviveStateListener);
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
      return context.CreateCollector(MetaMatcher.AllOf(
        MetaMatcher.ReviveState.Added()
      ));
    }

    protected override bool Filter(MetaEntity entity) {
      return entity.hasReviveState;
    }

    protected override void Execute(List<MetaEntity> entities) {
      // SingleEntity expects exactly one collected entity. That holds because ReviveState lives on
      // the single unique meta entity.
      var changedEntity = entities.SingleEntity();
      var listeners = _listenerGroup.GetEntities();
      foreach (var listener in listeners) {
        listener.reviveStateListener.listener.OnReviveStateChanged(changedEntity.reviveState.current);
      }
    }
  }
}
