/*
 * Collects meta entities when the NotificationRegister flag is added, which
 * NotificationService.RegisterForNotifications does after a yes answer.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Notifications
{
    public class RegisterForNotificationSystem : ReactiveSystem<MetaEntity>
    {

        public RegisterForNotificationSystem(Contexts contexts) : base(contexts.meta)
        {

        }


        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.NotificationRegister);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Only entities still flagged at execution time pass.
            return entity.isNotificationRegister;
        }

        protected override void Execute(List<MetaEntity> entities)
        {

        }

    }
}
