/*
 * Passes a change of the player's meta level on to every registered listener. When
 * MetaLevelChanged is added or replaced in the meta context, Execute reads the old and new level
 * from the unique component. It then calls OnMetaLevelChanged on each entity in the listener
 * group.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Inventory.MetaLevel
{
    /// <summary>
    /// Оповещает нужные системы об изменении уровня игрока.
    /// </summary>
    public class NotifyMetaLevelListenersSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        private IGroup<MetaEntity> _listenerGroup;

        public NotifyMetaLevelListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _listenerGroup = _contexts.meta.GetGroup(MetaMatcher.MetaLevelListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.MetaLevelChanged);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasMetaLevelChanged;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The collected entities are not used. The unique component supplies the data, so
            // listeners are told once per batch.
            var listeners = _listenerGroup.GetEntities();
            var levelChangedData = _contexts.meta.metaLevelChanged;
            
            foreach (var entity in listeners)
            {
                entity.metaLevelListener.listener.OnMetaLevelChanged(levelChangedData.oldLevel, levelChangedData.newLevel);
            }
        }
    }
}
