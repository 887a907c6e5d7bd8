/*
 * View told that a bonfire is unlocked, or which level it requires.
 */
namespace Zalvevex.Board
{
    public interface IBonfireView
    {
        void BonfireUnlocked();
        void BonfireInaccessible(int requiredLevel);
    }
}
