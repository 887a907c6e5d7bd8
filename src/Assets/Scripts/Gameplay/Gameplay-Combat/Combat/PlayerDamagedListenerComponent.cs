/*
 * Core component holding a callback object that NotifyPlayerDamagedListenersSystem invokes when
 * damage targets the player entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.ExtraLifes
{
    [Core]
    public class PlayerDamagedListenerComponent : IComponent
    {
        public IPlayerDamagedListener instance;
    }

    public interface IPlayerDamagedListener
    {
        void OnPlayerDamaged();
    }
}
