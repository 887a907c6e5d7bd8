/*
 * Notified with no arguments when an enemy is focused.
 */
namespace Zalvevex.Combat
{
    public interface IEnemyFocusedListener
    {
        void EnemyFocused();
    }
}
