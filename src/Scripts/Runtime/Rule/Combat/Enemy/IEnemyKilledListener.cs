/*
 * Receives the killed enemy entity and the damage type that killed it.
 */
namespace Zalvevex.Combat
{
    public interface IEnemyKilledListener
    {
        void OnEnemyKilled(CoreEntity enemy, DamageType damageType);
    }
}
