/*
 * Notified with both the previous and the current game state.
 */
namespace Zalvevex
{
    public interface IGameStateListener
    {
        void StateChanged(GameState prev, GameState current);
    }
}
