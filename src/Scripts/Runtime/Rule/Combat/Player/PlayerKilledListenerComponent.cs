/*
 * Core component holding a listener that is told when the player entity is killed.
 */
using Entitas;

namespace Zalvevex.Player
{
    [CoreAttribute]
    public class PlayerKilledListenerComponent : IComponent
    {
        public IPlayerKilledListener listener;
    }
}
