/*
 * Sends the notifications-enabled flag to every NotificationStateListener whenever meta
 * NotificationState is added or replaced.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Notifications
{
    public class NotificationStateListenerSystem : ReactiveSystem<MetaEntity>
    {
        private readonly IGroup<MetaEntity> _listenersGroup;

        public NotificationStateListenerSystem(Contexts contexts) : base(contexts.meta)
        {
            _listenersGroup = contexts.meta.GetGroup(MetaMatcher.NotificationStateListener);
        }


        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.NotificationState);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasNotificationState;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // NotificationState lives on one meta entity, so SingleEntity expects exactly that
            // one. Several replacements in one frame arrive as one call with the latest value.
            var collected = entities.SingleEntity();
            var listenerEntities = _listenersGroup.GetEntities();

            foreach (var listenerEntity in listenerEntities)
            {
                listenerEntity.notificationStateListener.listener.NotificationStateChanged(
                    collected.notificationState.notificationsEnabled
                );
            }
        }
    }
}
