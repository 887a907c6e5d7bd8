/*
 * Receives the damage type that killed the player.
 */
using Zalvevex.Combat;

namespace Zalvevex.Player
{
    public interface IPlayerKilledListener
    {
        void OnPlayerKilled(DamageType damageType);
    }
}
