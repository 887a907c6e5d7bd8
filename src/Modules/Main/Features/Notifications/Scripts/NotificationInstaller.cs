/*
 * Zenject installer asset that binds the assigned NotificationConfig instance, so it can be
 * injected, together with a NotificationService.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Notifications
{
    [CreateAssetMenu(menuName = "Config/Notification Installer")]
    public class NotificationInstaller : ScriptableObjectInstaller
    {
        public NotificationConfig notificationConfig;

        public override void InstallBindings()
        {
            Container.BindInstance(notificationConfig);
            // AsSingle makes every injection of NotificationService within this container receive
            // the same instance.
            Container.Bind<NotificationService>().AsSingle();
        }
    }
}
