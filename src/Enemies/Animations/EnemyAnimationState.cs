/*
 * The four animation states an enemy can be in, from Idle through Attacked.
 */
namespace Zalvevex.Animations
{
    public enum EnemyAnimationState
    {
        Idle,
        Ready,
        Attacking,
        Attacked
    }
}
