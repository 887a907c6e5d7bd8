/*
 * Meta-context Entitas components: a unique data-less registration marker, a unique holder of the
 * notifications-enabled flag, and a per-entity listener for changes to that flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex
{
    [Meta, Unique]
    public class NotificationRegisterComponent : IComponent
    {
    }

    [Meta, Unique]
    public class NotificationStateComponent : IComponent
    {
        public bool notificationsEnabled;
    }

    [Meta]
    public class NotificationStateListenerComponent : IComponent
    {
        public INotificationStateListener listener;
    }
}
