/*
 * Core component holding a listener that is notified when a non-player entity is killed.
 */
using Entitas;

namespace Zalvevex.Combat
{
    [Core]
    public class EnemyKilledListenerComponent : IComponent
    {
        public IEnemyKilledListener listener;
    }
}
